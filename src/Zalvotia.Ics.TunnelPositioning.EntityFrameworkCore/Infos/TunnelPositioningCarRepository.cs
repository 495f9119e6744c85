/*
 * EF Core repository for cars on the module's DbContext, resolving its services from the provider
 * and adding no queries.
 */
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningCarRepository(IServiceProvider serviceProvider)
    : EfCoreRepository<TunnelPositioningDbContext, TunnelPositioningCar, Guid>(serviceProvider), ITunnelPositioningCarRepository;
