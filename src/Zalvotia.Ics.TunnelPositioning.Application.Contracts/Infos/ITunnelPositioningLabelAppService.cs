/*
 * Label service contract: the standard CRUD operations plus GetAllListAsync, which returns the
 * labels of one tunnel info as a plain, unpaged list.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningLabelAppService
    : ICrudAppService<TunnelPositioningLabelDto, Guid, TunnelPositioningLabelGetListInput, CreateTunnelPositioningLabelDto, UpdateTunnelPositioningLabelDto>
{
    Task<ListResultDto<TunnelPositioningLabelDto>> GetAllListAsync(Guid infoId);
}
