/*
 * Input for creating a label tied to a tunnel record, optionally linked to an employee.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class CreateTunnelPositioningLabelDto
{
    public Guid InfoId { get; set; }
    public string? Code { get; set; }
    public string? Name { get; set; }
    public Guid? EmployeeId { get; set; }
}
