/*
 * One dated row of left and right progress returned by the monthly report.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningDailyProgressMonthlyReportDto
{
    public DateTime Date { get; set; }
    public int LeftProgress { get; set; }
    public int RightProgress { get; set; }
}
