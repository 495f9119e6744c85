/*
 * Repository contract for daily progress rows, adding nothing to IRepository.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningDailyProgressRepository : IRepository<TunnelPositioningDailyProgress, Guid>;
