/*
 * One positioning record: X and Y coordinates with the time recorded.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningInfoGetUwbRecordListDto
{
    public double X { get; set; }
    public double Y { get; set; }
    public DateTime RecordTime { get; set; }
}
