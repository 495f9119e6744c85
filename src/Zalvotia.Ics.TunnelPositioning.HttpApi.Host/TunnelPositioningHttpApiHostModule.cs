/*
 * Host module pulling in the application, EF Core and MVC modules; it adds nothing else.
 */
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelPositioning;

[DependsOn(
    typeof(TunnelPositioningApplicationModule),
    typeof(TunnelPositioningEntityFrameworkCoreModule),
    typeof(AbpAspNetCoreMvcModule))]
public class TunnelPositioningHttpApiHostModule : AbpModule;
