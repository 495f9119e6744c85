// Stand-in for the UWB module's UwbClientNode repository.
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Uwb.Clients;

public interface IUwbClientNodeRepository : IRepository<UwbClientNode, Guid>;
