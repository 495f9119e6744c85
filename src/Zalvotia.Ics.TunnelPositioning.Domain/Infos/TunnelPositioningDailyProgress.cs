/*
 * Persisted entity for one day's left and right progress on a tunnel record, storing the date as a
 * DateTime and as year, month and day integers.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningDailyProgress : Entity<Guid>
{
    public Guid InfoId { get; set; }
    public int Years { get; set; }
    public int Months { get; set; }
    public int Days { get; set; }
    public DateTime Date { get; set; }
    public int LeftProgress { get; set; }
    public int RightProgress { get; set; }
}
