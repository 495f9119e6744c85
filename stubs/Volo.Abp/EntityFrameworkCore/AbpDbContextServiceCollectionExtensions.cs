// Stand-in for ABP's AddAbpDbContext.
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.EntityFrameworkCore;

public static class AbpDbContextServiceCollectionExtensions
{
    public static IServiceCollection AddAbpDbContext<TDbContext>(this IServiceCollection services, string connectionStringName) where TDbContext : DbContext
    {
        // Always SQLite here; ABP leaves the provider to AbpDbContextOptions.
        services.AddDbContext<TDbContext>((provider, options) =>
            options.UseSqlite(provider.GetRequiredService<IConfiguration>().GetConnectionString(connectionStringName)));
        return services.AddScoped<DbContext>(provider => provider.GetRequiredService<TDbContext>());
    }
}
