/*
 * A named, coded member of one tunnel info, with its type held as a plain int.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningMenber : Entity<Guid>
{
    public Guid InfoId { get; set; }
    public int MenberType { get; set; }
    public string? Name { get; set; }
    public string? Code { get; set; }
}
