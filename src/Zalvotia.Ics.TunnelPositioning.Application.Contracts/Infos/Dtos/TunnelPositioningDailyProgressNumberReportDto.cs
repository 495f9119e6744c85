/*
 * Left and right progress figures grouped by span, the shape that GetNumberReportAsync returns for
 * one tunnel info.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningDailyProgressNumberReportDto
{
    public int LeftAll { get; set; }
    public int RightAll { get; set; }
    public int LeftMonth { get; set; }
    public int RightMonth { get; set; }
    public int LeftWeek { get; set; }
    public int RightWeek { get; set; }
    public int LeftToday { get; set; }
    public int RightToday { get; set; }
}
