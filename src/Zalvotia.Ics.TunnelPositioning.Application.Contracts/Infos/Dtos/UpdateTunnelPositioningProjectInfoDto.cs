/*
 * Update input for project details; it adds nothing to the create input.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class UpdateTunnelPositioningProjectInfoDto : CreateTunnelPositioningProjectInfoDto;
