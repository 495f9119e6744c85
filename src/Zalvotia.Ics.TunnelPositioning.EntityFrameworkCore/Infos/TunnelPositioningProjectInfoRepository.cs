/*
 * EF Core repository for project details on the module's DbContext, resolving its services from
 * the provider and adding no queries.
 */
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningProjectInfoRepository(IServiceProvider serviceProvider)
    : EfCoreRepository<TunnelPositioningDbContext, TunnelPositioningProjectInfo, Guid>(serviceProvider), ITunnelPositioningProjectInfoRepository;
