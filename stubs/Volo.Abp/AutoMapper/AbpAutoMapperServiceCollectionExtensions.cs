// Stand-in for ABP's AddAutoMapperObjectMapper.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AutoMapper;

public static class AbpAutoMapperServiceCollectionExtensions
{
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
        services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
}
