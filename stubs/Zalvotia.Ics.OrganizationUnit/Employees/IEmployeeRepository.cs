// Stand-in for the OrganizationUnit module's Employee repository.
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.OrganizationUnit.Employees;

public interface IEmployeeRepository : IRepository<Employee, Guid>;
