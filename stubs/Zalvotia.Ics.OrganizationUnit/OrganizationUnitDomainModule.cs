// Stand-in for the OrganizationUnit module (Zalvotia.Ics.OrganizationUnit).
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.OrganizationUnit;

public class OrganizationUnitDomainModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<OrganizationUnitDbContext>("OrganizationUnit");
    }
}
