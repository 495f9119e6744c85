// Stand-in for the OrganizationUnit module's employee service.
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.OrganizationUnit.Employees;

public interface IEmployeeAppService : IApplicationService
{
    Task<ListResultDto<EmployeeDto>> GetAllListAsync();
}
