/*
 * Update input for a label; it adds nothing to the create input.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class UpdateTunnelPositioningLabelDto : CreateTunnelPositioningLabelDto;
