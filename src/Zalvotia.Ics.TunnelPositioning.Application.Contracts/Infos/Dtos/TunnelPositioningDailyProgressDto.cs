/*
 * Output for one day's progress on a tunnel record, giving the date both as a DateTime and as
 * year, month and day integers, with left and right progress and the record's name.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class TunnelPositioningDailyProgressDto : EntityDto<Guid>
{
    public Guid InfoId { get; set; }
    public int Years { get; set; }
    public int Months { get; set; }
    public int Days { get; set; }
    public DateTime Date { get; set; }
    public int LeftProgress { get; set; }
    public int RightProgress { get; set; }
    public string? InfoName { get; set; }
}
