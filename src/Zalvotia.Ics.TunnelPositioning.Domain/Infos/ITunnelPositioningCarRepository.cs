/*
 * Repository contract for cars keyed by Guid, adding nothing to IRepository.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningCarRepository : IRepository<TunnelPositioningCar, Guid>;
