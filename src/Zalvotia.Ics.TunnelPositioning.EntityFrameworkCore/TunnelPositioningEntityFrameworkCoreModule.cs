/*
 * Registers the module's DbContext while services are configured, after the domain module it
 * depends on has been set up.
 */
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning;

[DependsOn(typeof(TunnelPositioningDomainModule))]
public class TunnelPositioningEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<TunnelPositioningDbContext>("TunnelPositioning");
    }
}
