/*
 * Update input for a car; it adds nothing to the create input.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class UpdateTunnelPositioningCarDto : CreateTunnelPositioningCarDto;
