/*
 * Time window for a record query, optionally narrowed to one client or employee.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningInfoGetUwbRecordListRequestDto
{
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    public Guid? ClientId { get; set; }
    public Guid? EmployeeId { get; set; }
}
