// Stand-in for the OrganizationUnit module's database.
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.OrganizationUnit.Employees;

namespace Zalvotia.Ics.OrganizationUnit;

public class OrganizationUnitDbContext(DbContextOptions<OrganizationUnitDbContext> options) : DbContext(options)
{
    public DbSet<Employee> Employees => Set<Employee>();
}
