/*
 * Update input for a distance; it adds nothing to the create input.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class UpdateTunnelPositioningDistanceDto : CreateTunnelPositioningDistanceDto;
