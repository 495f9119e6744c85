// Stand-in for ABP's AbpAutoMapperOptions.
using System.Reflection;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperOptions
{
    public Dictionary<Assembly, bool> Assemblies { get; } = new();

    public void AddMaps<TModule>(bool validate = false)
    {
        Assemblies[typeof(TModule).Assembly] = validate;
    }
}
