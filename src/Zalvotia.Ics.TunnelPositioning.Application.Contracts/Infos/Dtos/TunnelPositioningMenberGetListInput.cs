/*
 * Paged, sortable query input for Menber entries, with optional record id, type and free-text
 * filter.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningMenberGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? InfoId { get; set; }
    public int? MenberType { get; set; }
    public string? Filter { get; set; }
}
