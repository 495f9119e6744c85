// Stand-in for the UWB module's UwbClient repository on EF Core.
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Uwb.Clients;

public class UwbClientRepository(IServiceProvider serviceProvider) : EfCoreRepository<UwbDbContext, UwbClient, Guid>(serviceProvider), IUwbClientRepository;
