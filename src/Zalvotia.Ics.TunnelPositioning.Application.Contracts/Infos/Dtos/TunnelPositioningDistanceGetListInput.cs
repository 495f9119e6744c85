/*
 * Paged, sortable query input for distances that adds no filters of its own.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningDistanceGetListInput : PagedAndSortedResultRequestDto;
