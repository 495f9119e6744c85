// Stand-in for the UWB module's UwbClient repository.
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Uwb.Clients;

public interface IUwbClientRepository : IRepository<UwbClient, Guid>;
