/*
 * Repository contract for project details, adding nothing to IRepository.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningProjectInfoRepository : IRepository<TunnelPositioningProjectInfo, Guid>;
