/*
 * Car service contract: the standard CRUD operations plus GetAllListAsync, which returns the cars
 * of one tunnel info as a plain, unpaged list.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningCarAppService
    : ICrudAppService<TunnelPositioningCarDto, Guid, TunnelPositioningCarGetListInput, CreateTunnelPositioningCarDto, UpdateTunnelPositioningCarDto>
{
    Task<ListResultDto<TunnelPositioningCarDto>> GetAllListAsync(Guid infoId);
}
