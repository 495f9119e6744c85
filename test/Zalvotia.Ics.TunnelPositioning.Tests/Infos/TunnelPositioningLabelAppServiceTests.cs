/*
 * Checks that labels list in Code order whatever the insert order, and that a tunnel's label list
 * gives each label its tunnel name and, when linked, its employee.
 */
using Zalvotia.Ics.OrganizationUnit.Employees;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningLabelAppServiceTests : TunnelPositioningTestBase
{
    [Fact]
    public async Task Labels_are_sorted_by_code_and_listed_with_tunnel_and_employee()
    {
        var infoId = await CreateTunnelAsync("North");
        var employee = await GetRequiredService<IEmployeeRepository>().InsertAsync(new Employee { Name = "Zhang" });
        var service = GetRequiredService<ITunnelPositioningLabelAppService>();
        foreach (var code in new[] { "C3", "A1", "B2" })
        {
            await service.CreateAsync(new CreateTunnelPositioningLabelDto { InfoId = infoId, Code = code, EmployeeId = code == "B2" ? employee.Id : null });
        }

        // An empty input lists every label; C3, A1, B2 come back as A1, B2, C3.
        Assert.Equal(["A1", "B2", "C3"], (await service.GetListAsync(new TunnelPositioningLabelGetListInput())).Items.Select(x => x.Code));
        // Only B2 was given an employee.
        var label = Assert.Single((await service.GetAllListAsync(infoId)).Items, x => x.EmployeeId != null);
        Assert.Equal(("North", "Zhang"), (label.InfoName, label.EmployeeInfo?.Name));
    }
}
