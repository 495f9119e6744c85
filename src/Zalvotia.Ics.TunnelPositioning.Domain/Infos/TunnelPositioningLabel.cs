/*
 * A coded label belonging to one tunnel info, optionally linked to an employee.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningLabel : Entity<Guid>
{
    public Guid InfoId { get; set; }
    public string? Code { get; set; }
    public string? Name { get; set; }
    public Guid? EmployeeId { get; set; }
}
