/*
 * EF Core context with one set for each tunnel positioning entity. The primary constructor hands
 * its options to DbContext, so the provider and connection come from registration.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Infos;

namespace Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

public class TunnelPositioningDbContext(DbContextOptions<TunnelPositioningDbContext> options) : DbContext(options)
{
    /// <summary>
    /// Expression-bodied, so each access calls Set&lt;T&gt;(), yet EF Core still finds these
    /// properties when building the model.
    /// </summary>
    public DbSet<TunnelPositioningInfo> TunnelPositioningInfos => Set<TunnelPositioningInfo>();
    public DbSet<TunnelPositioningProjectInfo> TunnelPositioningProjectInfos => Set<TunnelPositioningProjectInfo>();
    public DbSet<TunnelPositioningDistance> TunnelPositioningDistances => Set<TunnelPositioningDistance>();
    public DbSet<TunnelPositioningCar> TunnelPositioningCars => Set<TunnelPositioningCar>();
    public DbSet<TunnelPositioningDailyProgress> TunnelPositioningDailyProgresses => Set<TunnelPositioningDailyProgress>();
    public DbSet<TunnelPositioningMenber> TunnelPositioningMenbers => Set<TunnelPositioningMenber>();
    public DbSet<TunnelPositioningLabel> TunnelPositioningLabels => Set<TunnelPositioningLabel>();
}
