/*
 * Output for a Menber entry: the create fields plus its Guid id and the name of its tunnel record.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningMenberDto : EntityDto<Guid>
{
    public Guid InfoId { get; set; }
    public int MenberType { get; set; }
    public string? Name { get; set; }
    public string? Code { get; set; }
    public string? InfoName { get; set; }
}
