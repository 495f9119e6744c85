/*
 * EF Core repository for distance records on the module's DbContext, resolving its services from
 * the provider and adding no queries.
 */
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningDistanceRepository(IServiceProvider serviceProvider)
    : EfCoreRepository<TunnelPositioningDbContext, TunnelPositioningDistance, Guid>(serviceProvider), ITunnelPositioningDistanceRepository;
