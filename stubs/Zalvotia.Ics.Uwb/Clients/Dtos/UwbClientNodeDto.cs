// Stand-in for the UWB module's client node DTO.
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Uwb.Clients.Dtos;

public class UwbClientNodeDto : EntityDto<Guid>
{
    public Guid ClientId { get; set; }
    public Guid? EmployeeId { get; set; }
    public string? EmployeeName { get; set; }
}
