/*
 * Paged, sorted query for tunnel infos with an optional name filter.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningInfoGetListInput : PagedAndSortedResultRequestDto
{
    public string? Name { get; set; }
}
