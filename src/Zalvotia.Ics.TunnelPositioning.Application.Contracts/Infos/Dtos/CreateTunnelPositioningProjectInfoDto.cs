/*
 * Input for creating a tunnel record's project details: integer length, float cost, start and end
 * times, and the names of the units involved.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

public class CreateTunnelPositioningProjectInfoDto
{
    public Guid InfoId { get; set; }
    public int Length { get; set; }
    public float Cost { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    public string? ConstructingUnit { get; set; }
    public string? SurveyUnit { get; set; }
    public string? DesignUnit { get; set; }
    public string? SupervisionUnit { get; set; }
    public string? BuidingUnit { get; set; }
}
