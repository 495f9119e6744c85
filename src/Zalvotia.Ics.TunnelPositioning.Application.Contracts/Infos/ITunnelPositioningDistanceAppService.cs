/*
 * Distance service contract: the standard CRUD operations only, with no extra queries.
 */
using Volo.Abp.Application.Services;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningDistanceAppService
    : ICrudAppService<TunnelPositioningDistanceDto, Guid, TunnelPositioningDistanceGetListInput, CreateTunnelPositioningDistanceDto, UpdateTunnelPositioningDistanceDto>;
