/*
 * Repository contract for tunnel infos, adding nothing to IRepository.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningInfoRepository : IRepository<TunnelPositioningInfo, Guid>;
