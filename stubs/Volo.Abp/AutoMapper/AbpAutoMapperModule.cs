// Stand-in for ABP's AbpAutoMapperModule.
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddTransient<IObjectMapper, AutoMapperObjectMapper>();
        context.Services.AddSingleton<IMapper>(provider =>
        {
            var options = provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
            var configuration = new MapperConfiguration(expression =>
            {
                expression.AddMaps(options.Assemblies.Keys);
                expression.Internal().ForAllMaps((typeMap, map) =>
                {
                    if (typeMap.DestinationType.GetProperty("Id")?.SetMethod?.IsPublic == false)
                    {
                        map.ForMember("Id", x => x.Ignore());
                    }
                });
            });
            var validatedProfiles = options.Assemblies.Where(x => x.Value).SelectMany(x => x.Key.GetTypes()).Where(x => x.IsSubclassOf(typeof(Profile)));
            foreach (var profile in validatedProfiles)
            {
                configuration.Internal().AssertConfigurationIsValid(profile.FullName!);
            }
            return configuration.CreateMapper();
        });
    }
}
