/*
 * Distance CRUD service built entirely on the library's CrudAppService, which maps the DTOs to
 * entities and stores them through the distance repository passed to the constructor. Create,
 * update and delete each require the named permission policy, while reads set no policy here.
 */
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningDistanceAppService : CrudAppService<TunnelPositioningDistance, TunnelPositioningDistanceDto, Guid, TunnelPositioningDistanceGetListInput, CreateTunnelPositioningDistanceDto, UpdateTunnelPositioningDistanceDto>,
    ITunnelPositioningDistanceAppService
{
    protected override string? CreatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningDistance.Create";
    protected override string? UpdatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningDistance.Update";
    protected override string? DeletePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningDistance.Delete";

    public TunnelPositioningDistanceAppService(ITunnelPositioningDistanceRepository repository) : base(repository)
    {
    }
}
