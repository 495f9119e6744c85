/*
 * Per-info distance record: two piles plus left and right pairs suffixed _KW, _FW, _EC and ZZM_EC.
 * When it changes, the handler copies _KW into progress and _KW, _FW and _EC into car positions.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningDistance : Entity<Guid>
{
    public Guid InfoId { get; set; }
    public string? LeftPile { get; set; }
    public string? RightPile { get; set; }
    public int LeftDistance_KW { get; set; }
    public int RightDistance_KW { get; set; }
    public int LeftDistance_FW { get; set; }
    public int RightDistance_FW { get; set; }
    public int LeftDistance_EC { get; set; }
    public int RightDistance_EC { get; set; }
    public int LeftDistanceZZM_EC { get; set; }
    public int RightDistanceZZM_EC { get; set; }
    public bool IsReverse { get; set; }
}
