/*
 * Input shared by create and update for a tunnel record, holding per-side pile strings, integer
 * progress values, optional Uwb client ids and device numbers.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class CreateUpdateTunnelPositioningInfoDto
{
    public string? Name { get; set; }
    public string? LeftPile { get; set; }
    public string? RightPile { get; set; }
    public int LeftProgress { get; set; }
    public int RightProgress { get; set; }
    public Guid? LeftUwbClientId { get; set; }
    public Guid? RightUwbClientId { get; set; }
    public string? LeftDeviceNo { get; set; }
    public string? RightDeviceNo { get; set; }
}
