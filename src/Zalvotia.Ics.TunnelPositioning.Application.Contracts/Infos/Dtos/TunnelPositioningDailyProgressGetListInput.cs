/*
 * Paged, sortable query input for daily progress, with an optional tunnel record id and date.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningDailyProgressGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? InfoId { get; set; }
    public DateTime? Date { get; set; }
}
