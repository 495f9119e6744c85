/*
 * Application service contract for tunnel records. It offers standard paged CRUD through
 * ICrudAppService, using one DTO for both create and update. It also offers an unpaged list of all
 * records and lookups by record id for project details, distances and Uwb client nodes. Uwb
 * records are listed through a request DTO.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Uwb.Clients.Dtos;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningInfoAppService
    : ICrudAppService<TunnelPositioningInfoDto, Guid, TunnelPositioningInfoGetListInput, CreateUpdateTunnelPositioningInfoDto, CreateUpdateTunnelPositioningInfoDto>
{
    Task<ListResultDto<TunnelPositioningInfoDto>> GetAllListAsync();
    Task<TunnelPositioningProjectInfoDto> GetProjectInfoAsync(Guid id);
    Task<TunnelPositioningDistanceDto> GetDistanceAsync(Guid id);
    Task<ListResultDto<UwbClientNodeDto>> GetAllNodeListAsync(Guid id);
    Task<ListResultDto<TunnelPositioningInfoGetUwbRecordListDto>> GetUwbRecordListAsync(TunnelPositioningInfoGetUwbRecordListRequestDto input);
}
