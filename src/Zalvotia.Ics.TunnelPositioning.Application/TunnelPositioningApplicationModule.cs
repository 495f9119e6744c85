/*
 * Wires the application layer onto its domain, contracts and sibling modules, and registers an
 * AutoMapper-backed object mapper with this assembly's profiles.
 */
using Zalvotia.Ics.OrganizationUnit;
using Zalvotia.Ics.Uwb;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelPositioning;

[DependsOn(
    typeof(TunnelPositioningDomainModule),
    typeof(TunnelPositioningApplicationContractsModule),
    typeof(AbpDddApplicationModule),
    typeof(AbpAutoMapperModule))]
[DependsOn(typeof(OrganizationUnitDomainModule))]
[DependsOn(typeof(UwbApplicationModule))]
public class TunnelPositioningApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Registers the mapper under this module's context, which the app service base selects
        // through ObjectMapperContext.
        context.Services.AddAutoMapperObjectMapper<TunnelPositioningApplicationModule>();
        // The true argument makes ABP validate each profile's mapping configuration.
        Configure<AbpAutoMapperOptions>(options => { options.AddMaps<TunnelPositioningApplicationModule>(true); });
    }
}
