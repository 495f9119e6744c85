/*
 * Gives each test its own ABP application built from TunnelPositioningHttpApiHostModule, with the
 * TunnelPositioning, Uwb and OrganizationUnit connection strings pointing at SQLite files in a new
 * temporary folder, and removes both on Dispose.
 */
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.TunnelPositioning.Infos;

namespace Zalvotia.Ics.TunnelPositioning;

public abstract class TunnelPositioningTestBase : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory().FullName;
    private readonly ServiceProvider _serviceProvider;

    protected TunnelPositioningTestBase()
    {
        // "Uwb" becomes key "ConnectionStrings:Uwb" with value Data Source= followed by the
        // folder's Uwb.db path.
        var connectionStrings = new[] { "TunnelPositioning", "Uwb", "OrganizationUnit" }
            .ToDictionary(x => $"ConnectionStrings:{x}", x => (string?)$"Data Source={Path.Combine(_folder, x)}.db");
        var services = new ServiceCollection();
        services.AddSingleton<IConfiguration>(new ConfigurationBuilder().AddInMemoryCollection(connectionStrings).Build());
        _serviceProvider = services.AddApplication<TunnelPositioningHttpApiHostModule>().BuildServiceProvider();
        _serviceProvider.InitializeApplication();
    }

    /// <summary>
    /// Every call opens a new scope, so services from separate calls share no scoped state.
    /// </summary>
    protected T GetRequiredService<T>() where T : notnull => _serviceProvider.CreateScope().ServiceProvider.GetRequiredService<T>();

    protected async Task<Guid> CreateTunnelAsync(string name, Guid? leftUwbClientId = null, Guid? rightUwbClientId = null)
    {
        var input = new CreateUpdateTunnelPositioningInfoDto { Name = name, LeftUwbClientId = leftUwbClientId, RightUwbClientId = rightUwbClientId };
        return (await GetRequiredService<ITunnelPositioningInfoAppService>().CreateAsync(input)).Id;
    }

    public void Dispose()
    {
        _serviceProvider.Dispose();
        // Pooled SQLite connections keep the files open, so the pools are cleared before the
        // folder is deleted.
        SqliteConnection.ClearAllPools();
        Directory.Delete(_folder, true);
    }
}
