/*
 * Checks the tunnel info service: create, update, paged and full lists and delete; the node list
 * built from the UWB client nodes of a tunnel's two clients; and the record list narrowed by time
 * window, client and employee.
 */
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.OrganizationUnit.Employees;
using Zalvotia.Ics.Uwb.Clients;
using Zalvotia.Ics.Uwb.Records;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningInfoAppServiceTests : TunnelPositioningTestBase
{
    [Fact]
    public async Task Tunnel_is_created_updated_read_listed_and_deleted()
    {
        var clients = GetRequiredService<IUwbClientRepository>();
        var (left, right) = (await clients.InsertAsync(new UwbClient { Code = "L01" }), await clients.InsertAsync(new UwbClient { Code = "R01" }));
        var id = await CreateTunnelAsync("North 1");
        await CreateTunnelAsync("North 2");
        await CreateTunnelAsync("South");
        var service = GetRequiredService<ITunnelPositioningInfoAppService>();
        // The update also links the two clients, whose Codes then show as LeftDeviceNo and
        // RightDeviceNo.
        await service.UpdateAsync(id, new CreateUpdateTunnelPositioningInfoDto { Name = "North 0", LeftUwbClientId = left.Id, RightUwbClientId = right.Id });

        var info = await GetRequiredService<ITunnelPositioningInfoAppService>().GetAsync(id);
        Assert.Equal(("North 0", "L01", "R01"), (info.Name, info.LeftDeviceNo, info.RightDeviceNo));
        var page = await service.GetListAsync(new TunnelPositioningInfoGetListInput { Name = "North", MaxResultCount = 1 });
        // "North" matches North 0 and North 2, so TotalCount is 2 though the page holds only one
        // item.
        Assert.Equal((2L, 1), (page.TotalCount, page.Items.Count));
        await service.DeleteAsync(id);
        Assert.Equal(2, (await service.GetAllListAsync()).Items.Count);
        // A deleted tunnel is reported through EntityNotFoundException, not a null result.
        await Assert.ThrowsAsync<EntityNotFoundException>(() => GetRequiredService<ITunnelPositioningInfoAppService>().GetAsync(id));
    }

    [Fact]
    public async Task Node_list_keeps_the_named_employees_of_the_tunnels_two_clients()
    {
        var employees = GetRequiredService<IEmployeeRepository>();
        var (zhang, li) = (await employees.InsertAsync(new Employee { Name = "Zhang" }), await employees.InsertAsync(new Employee { Name = "Li" }));
        var clients = GetRequiredService<IUwbClientRepository>();
        var (left, right) = ((await clients.InsertAsync(new UwbClient())).Id, (await clients.InsertAsync(new UwbClient())).Id);
        var nodes = GetRequiredService<IUwbClientNodeRepository>();
        // The third node has no employee and the fourth is on an unrelated client, so only the
        // first two may be listed.
        foreach (var (clientId, employeeId) in new[] { (left, zhang.Id), (right, li.Id), (left, (Guid?)null), (Guid.NewGuid(), zhang.Id) })
        {
            await nodes.InsertAsync(new UwbClientNode { ClientId = clientId, EmployeeId = employeeId });
        }
        var id = await CreateTunnelAsync("North", left, right);

        var items = (await GetRequiredService<ITunnelPositioningInfoAppService>().GetAllNodeListAsync(id)).Items;
        // Li comes before Zhang, the reverse of insertion order.
        Assert.Equal(["Li", "Zhang"], items.Select(x => x.EmployeeName));
    }

    [Fact]
    public async Task Record_list_keeps_the_time_window_client_and_employee_in_time_order()
    {
        var (client, employee, start) = (Guid.NewGuid(), Guid.NewGuid(), new DateTime(2026, 5, 1, 8, 0, 0));
        var records = GetRequiredService<IUwbRecordRepository>();
        // Rows at -1 and 120 minutes fall outside the window, 30 has another employee and 45
        // another client; X stores the minutes so the result can be checked by value.
        foreach (var (minutes, clientId, employeeId) in new[] { (60, client, employee), (0, client, employee), (30, client, Guid.NewGuid()), (45, Guid.NewGuid(), employee), (120, client, employee), (-1, client, employee) })
        {
            await records.InsertAsync(new UwbRecord { RecordTime = start.AddMinutes(minutes), ClientId = clientId, EmployeeId = employeeId, X = minutes });
        }
        var input = new TunnelPositioningInfoGetUwbRecordListRequestDto { StartTime = start, EndTime = start.AddHours(2), ClientId = client, EmployeeId = employee };

        var items = (await GetRequiredService<ITunnelPositioningInfoAppService>().GetUwbRecordListAsync(input)).Items;
        // The row at exactly EndTime is left out and the one at StartTime kept, and rows come out
        // in time order though 60 was inserted first.
        Assert.Equal([0d, 60d], items.Select(x => x.X));
    }
}
