/*
 * Repository contract for distance records, adding nothing to IRepository.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningDistanceRepository : IRepository<TunnelPositioningDistance, Guid>;
