// Stand-in for the OrganizationUnit module's employee service.
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.OrganizationUnit.Employees;

public class EmployeeAppService(IEmployeeRepository repository) : ApplicationService, IEmployeeAppService
{
    public async Task<ListResultDto<EmployeeDto>> GetAllListAsync()
    {
        var employees = await repository.GetListAsync();
        return new ListResultDto<EmployeeDto>(employees.Select(x => new EmployeeDto { Id = x.Id, Name = x.Name }).ToList());
    }
}
