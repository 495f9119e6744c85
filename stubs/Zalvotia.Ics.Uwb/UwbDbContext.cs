// Stand-in for the UWB module's database.
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Uwb.Clients;
using Zalvotia.Ics.Uwb.Records;

namespace Zalvotia.Ics.Uwb;

public class UwbDbContext(DbContextOptions<UwbDbContext> options) : DbContext(options)
{
    public DbSet<UwbClient> UwbClients => Set<UwbClient>();
    public DbSet<UwbClientNode> UwbClientNodes => Set<UwbClientNode>();
    public DbSet<UwbRecord> UwbRecords => Set<UwbRecord>();
}
