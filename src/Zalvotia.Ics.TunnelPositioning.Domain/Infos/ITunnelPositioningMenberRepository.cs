/*
 * Repository contract for Menber rows, adding nothing to IRepository.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningMenberRepository : IRepository<TunnelPositioningMenber, Guid>;
