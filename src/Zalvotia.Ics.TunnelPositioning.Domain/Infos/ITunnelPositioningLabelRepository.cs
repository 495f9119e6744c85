/*
 * Repository contract for labels keyed by Guid, adding nothing to IRepository.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningLabelRepository : IRepository<TunnelPositioningLabel, Guid>;
