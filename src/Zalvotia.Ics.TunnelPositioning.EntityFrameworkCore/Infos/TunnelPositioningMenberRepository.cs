/*
 * EF Core repository for Menber rows on the module's DbContext, resolving its services from the
 * provider and adding no queries.
 */
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningMenberRepository(IServiceProvider serviceProvider)
    : EfCoreRepository<TunnelPositioningDbContext, TunnelPositioningMenber, Guid>(serviceProvider), ITunnelPositioningMenberRepository;
