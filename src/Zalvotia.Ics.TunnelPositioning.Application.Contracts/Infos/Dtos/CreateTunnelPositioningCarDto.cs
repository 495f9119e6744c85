/*
 * Input for creating a car under a tunnel record, giving its side, car type and an integer
 * position.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class CreateTunnelPositioningCarDto
{
    public Guid InfoId { get; set; }
    public string? Name { get; set; }
    public TunnelPositioningLeftRight LeftRight { get; set; }
    public TunnelPositioningCarType CarType { get; set; }
    public int Position { get; set; }
}
