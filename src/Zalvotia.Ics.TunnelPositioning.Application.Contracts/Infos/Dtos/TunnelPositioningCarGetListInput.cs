/*
 * Paged, sortable query input for cars, with optional filters on tunnel record, side, name and car
 * type, each nullable so it can be left unset.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TunnelPositioning.Enums;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningCarGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? InfoId { get; set; }
    public TunnelPositioningLeftRight? LeftRight { get; set; }
    public string? Name { get; set; }
    public TunnelPositioningCarType? CarType { get; set; }
}
