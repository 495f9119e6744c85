// Stand-in for ABP's ApplicationService.
using Volo.Abp.DependencyInjection;
using Volo.Abp.Linq;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.Application.Services;

public abstract class ApplicationService : IApplicationService, ITransientDependency
{
    public AbpLazyServiceProvider LazyServiceProvider { get; set; } = null!;
    protected Type? LocalizationResource { get; set; }
    protected Type? ObjectMapperContext { get; set; }
    protected AsyncQueryableExecuter AsyncExecuter { get; } = new();

    /// <summary>
    /// Ignores ObjectMapperContext, which ABP uses to choose the mapper.
    /// </summary>
    protected IObjectMapper ObjectMapper => LazyServiceProvider.LazyGetRequiredService<IObjectMapper>();
}
