/*
 * Paged, sorted label query with optional info, code, name and employee filters.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningLabelGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? InfoId { get; set; }
    public string? Code { get; set; }
    public string? Name { get; set; }
    public Guid? EmployeeId { get; set; }
}
