/*
 * EF Core repository for daily progress rows on the module's DbContext, resolving its services
 * from the provider and adding no queries.
 */
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningDailyProgressRepository(IServiceProvider serviceProvider)
    : EfCoreRepository<TunnelPositioningDbContext, TunnelPositioningDailyProgress, Guid>(serviceProvider), ITunnelPositioningDailyProgressRepository;
