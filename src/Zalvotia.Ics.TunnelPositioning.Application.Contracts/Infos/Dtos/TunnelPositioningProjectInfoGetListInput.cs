/*
 * Paged, sorted query for project details, with optional filters on the owning info and on each of
 * the five unit names.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningProjectInfoGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? InfoId { get; set; }
    public string? ConstructingUnit { get; set; }
    public string? SurveyUnit { get; set; }
    public string? DesignUnit { get; set; }
    public string? SupervisionUnit { get; set; }
    public string? BuidingUnit { get; set; }
}
