// Stand-in for ABP's auto API controllers.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services
            .AddControllers(options =>
            {
                options.Conventions.Add(new AbpAppServiceConvention());
                options.Filters.Add(new AbpExceptionFilter());
            })
            .ConfigureApplicationPartManager(manager => manager.FeatureProviders.Add(new AbpAppServiceControllerFeatureProvider(context.Services)))
            .AddControllersAsServices();
    }
}
