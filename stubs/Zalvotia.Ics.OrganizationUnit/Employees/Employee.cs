// Stand-in for the OrganizationUnit module's employee.
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.OrganizationUnit.Employees;

public class Employee : Entity<Guid>
{
    public string? Name { get; set; }
}
