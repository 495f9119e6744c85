/*
 * Application service contract for Menber entries: standard paged CRUD with separate create and
 * update DTOs, plus an unpaged list of every entry for one tunnel record.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningMenberAppService
    : ICrudAppService<TunnelPositioningMenberDto, Guid, TunnelPositioningMenberGetListInput, CreateTunnelPositioningMenberDto, UpdateTunnelPositioningMenberDto>
{
    Task<ListResultDto<TunnelPositioningMenberDto>> GetAllListAsync(Guid infoId);
}
