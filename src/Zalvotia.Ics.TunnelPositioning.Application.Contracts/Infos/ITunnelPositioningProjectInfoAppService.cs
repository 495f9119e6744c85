/*
 * Project detail service contract: the standard CRUD operations only, keyed by Guid and filtered
 * through the paged query input.
 */
using Volo.Abp.Application.Services;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningProjectInfoAppService
    : ICrudAppService<TunnelPositioningProjectInfoDto, Guid, TunnelPositioningProjectInfoGetListInput, CreateTunnelPositioningProjectInfoDto, UpdateTunnelPositioningProjectInfoDto>;
