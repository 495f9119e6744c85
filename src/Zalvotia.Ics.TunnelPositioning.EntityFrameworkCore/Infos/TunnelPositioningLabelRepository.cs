/*
 * EF Core repository for labels on the module's DbContext, resolving its services from the
 * provider and adding no queries.
 */
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningLabelRepository(IServiceProvider serviceProvider)
    : EfCoreRepository<TunnelPositioningDbContext, TunnelPositioningLabel, Guid>(serviceProvider), ITunnelPositioningLabelRepository;
