/*
 * Tunnel side, implicitly numbered 0 and 1 in declaration order.
 */
namespace Zalvotia.Ics.TunnelPositioning.Enums;

public enum TunnelPositioningLeftRight
{
    左,
    右
}
