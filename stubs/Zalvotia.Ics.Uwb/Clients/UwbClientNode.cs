// Stand-in for the UWB module's client node.
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Uwb.Clients;

public class UwbClientNode : Entity<Guid>
{
    public Guid ClientId { get; set; }
    public Guid? EmployeeId { get; set; }
}
