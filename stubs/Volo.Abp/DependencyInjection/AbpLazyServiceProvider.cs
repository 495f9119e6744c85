// Stand-in for ABP's lazy service provider.
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.DependencyInjection;

public class AbpLazyServiceProvider(IServiceProvider serviceProvider)
{
    public T LazyGetRequiredService<T>() where T : notnull => serviceProvider.GetRequiredService<T>();
}
