/*
 * EF Core repository for tunnel infos on the module's DbContext, resolving its services from the
 * provider and adding no queries.
 */
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningInfoRepository(IServiceProvider serviceProvider)
    : EfCoreRepository<TunnelPositioningDbContext, TunnelPositioningInfo, Guid>(serviceProvider), ITunnelPositioningInfoRepository;
