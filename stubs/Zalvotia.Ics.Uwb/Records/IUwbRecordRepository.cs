// Stand-in for the UWB module's UwbRecord repository.
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Uwb.Records;

public interface IUwbRecordRepository : IRepository<UwbRecord, Guid>;
