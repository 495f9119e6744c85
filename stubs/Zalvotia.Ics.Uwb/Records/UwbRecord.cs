// Stand-in for the UWB module's record.
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Uwb.Records;

public class UwbRecord : Entity<Guid>
{
    public DateTime RecordTime { get; set; }
    public Guid ClientId { get; set; }
    public Guid? EmployeeId { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
}
