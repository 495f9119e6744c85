/*
 * Daily progress service contract: the standard CRUD operations plus two reports for one tunnel
 * info, a list of dated left and right progress rows and a set of figures grouped by span.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningDailyProgressAppService
    : ICrudAppService<TunnelPositioningDailyProgressDto, Guid, TunnelPositioningDailyProgressGetListInput, CreateTunnelPositioningDailyProgressDto, UpdateTunnelPositioningDailyProgressDto>
{
    Task<ListResultDto<TunnelPositioningDailyProgressMonthlyReportDto>> GetMonthlyReportAsync(Guid infoId);
    Task<TunnelPositioningDailyProgressNumberReportDto> GetNumberReportAsync(Guid infoId);
}
