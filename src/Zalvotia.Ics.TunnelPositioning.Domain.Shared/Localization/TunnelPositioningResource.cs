/*
 * An empty class with no members; only its type is available for use.
 */
namespace Zalvotia.Ics.TunnelPositioning.Localization;

public class TunnelPositioningResource;
