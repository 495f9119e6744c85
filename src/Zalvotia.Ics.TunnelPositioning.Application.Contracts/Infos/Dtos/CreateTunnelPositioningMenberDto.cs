/*
 * Input for creating a Menber entry under a tunnel record, typed by an integer MenberType.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class CreateTunnelPositioningMenberDto
{
    public Guid InfoId { get; set; }
    public int MenberType { get; set; }
    public string? Name { get; set; }
    public string? Code { get; set; }
}
