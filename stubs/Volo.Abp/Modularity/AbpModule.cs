// Stand-in for ABP's AbpModule.
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.Modularity;

public abstract class AbpModule
{
    /// <summary>
    /// Unguarded here, while ABP throws AbpException when unset.
    /// </summary>
    internal ServiceConfigurationContext ServiceConfigurationContext { get; set; } = null!;

    public virtual void ConfigureServices(ServiceConfigurationContext context)
    {
    }

    protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class
    {
        ServiceConfigurationContext.Services.Configure(configureOptions);
    }
}
