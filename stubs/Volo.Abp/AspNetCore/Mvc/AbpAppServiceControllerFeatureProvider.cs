// Stand-in for ABP's conventional controller discovery.
using System.Reflection;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Services;

namespace Volo.Abp.AspNetCore.Mvc;

public class AbpAppServiceControllerFeatureProvider(IServiceCollection services) : IApplicationFeatureProvider<ControllerFeature>
{
    public void PopulateFeature(IEnumerable<ApplicationPart> parts, ControllerFeature feature)
    {
        // Exposes every registered app service class, while ABP exposes only configured
        // assemblies.
        foreach (var type in services.Select(x => x.ServiceType).Where(x => x.IsClass && typeof(IApplicationService).IsAssignableFrom(x)).Distinct())
        {
            feature.Controllers.Add(type.GetTypeInfo());
        }
    }
}
