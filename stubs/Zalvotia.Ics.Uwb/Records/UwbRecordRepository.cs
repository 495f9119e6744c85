// Stand-in for the UWB module's UwbRecord repository on EF Core.
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Uwb.Records;

public class UwbRecordRepository(IServiceProvider serviceProvider) : EfCoreRepository<UwbDbContext, UwbRecord, Guid>(serviceProvider), IUwbRecordRepository;
