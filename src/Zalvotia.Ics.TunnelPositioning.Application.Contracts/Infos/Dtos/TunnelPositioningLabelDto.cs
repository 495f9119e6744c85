/*
 * Output shape of a label on one tunnel info; InfoName, EmployeeName and EmployeeInfo have no
 * counterpart on the label entity.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.OrganizationUnit.Employees;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningLabelDto : EntityDto<Guid>
{
    public Guid InfoId { get; set; }
    public string? Code { get; set; }
    public string? Name { get; set; }
    public Guid? EmployeeId { get; set; }
    public string? InfoName { get; set; }
    public string? EmployeeName { get; set; }
    public EmployeeDto? EmployeeInfo { get; set; }
}
