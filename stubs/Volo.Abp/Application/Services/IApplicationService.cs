// Stand-in for ABP's IApplicationService.
namespace Volo.Abp.Application.Services;

public interface IApplicationService;
