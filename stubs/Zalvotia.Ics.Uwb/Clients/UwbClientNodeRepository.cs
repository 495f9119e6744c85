// Stand-in for the UWB module's UwbClientNode repository on EF Core.
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Uwb.Clients;

public class UwbClientNodeRepository(IServiceProvider serviceProvider) : EfCoreRepository<UwbDbContext, UwbClientNode, Guid>(serviceProvider), IUwbClientNodeRepository;
