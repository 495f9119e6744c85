// Stand-in for the OrganizationUnit module's employee DTO.
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.OrganizationUnit.Employees;

public class EmployeeDto : EntityDto<Guid>
{
    public string? Name { get; set; }
}
