// Stand-in for the UWB module's client.
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Uwb.Clients;

public class UwbClient : Entity<Guid>
{
    public string? Code { get; set; }
}
