// Stand-in for the OrganizationUnit module's Employee repository on EF Core.
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.OrganizationUnit.Employees;

public class EmployeeRepository(IServiceProvider serviceProvider) : EfCoreRepository<OrganizationUnitDbContext, Employee, Guid>(serviceProvider), IEmployeeRepository;
