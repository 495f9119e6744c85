/*
 * Car kinds, implicitly numbered 0 to 2 in declaration order.
 */
namespace Zalvotia.Ics.TunnelPositioning.Enums;

public enum TunnelPositioningCarType
{
    掘进机,
    二衬,
    扣轮机
}
