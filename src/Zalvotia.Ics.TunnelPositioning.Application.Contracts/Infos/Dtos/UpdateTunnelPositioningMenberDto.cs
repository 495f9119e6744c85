/*
 * Update input for a Menber; it adds nothing to the create input.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class UpdateTunnelPositioningMenberDto : CreateTunnelPositioningMenberDto;
