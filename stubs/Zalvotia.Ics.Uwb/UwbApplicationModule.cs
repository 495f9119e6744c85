// Stand-in for the UWB module (Zalvotia.Ics.Uwb).
using Volo.Abp.AutoMapper;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Uwb;

public class UwbApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<UwbDbContext>("Uwb");
        Configure<AbpAutoMapperOptions>(options => options.AddMaps<UwbApplicationModule>());
    }
}
