/*
 * Checks that a car created under a tunnel is read back with that tunnel's name as InfoName, and
 * that the car list filters by tunnel, car type, part of the name and side.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningCarAppServiceTests : TunnelPositioningTestBase
{
    [Fact]
    public async Task Created_car_is_read_with_its_tunnel_name_and_listed_by_filter()
    {
        var infoId = await CreateTunnelAsync("Tunnel A");
        var service = GetRequiredService<ITunnelPositioningCarAppService>();
        var car = await service.CreateAsync(new CreateTunnelPositioningCarDto
            { InfoId = infoId, Name = "TBM 1", CarType = TunnelPositioningCarType.掘进机, LeftRight = TunnelPositioningLeftRight.左 });

        Assert.Equal("Tunnel A", (await service.GetAsync(car.Id)).InfoName);
        // "TBM" keeps the car named "TBM 1", so the name filter matches part of a name.
        var kept = await service.GetListAsync(new TunnelPositioningCarGetListInput { InfoId = infoId, CarType = TunnelPositioningCarType.掘进机, Name = "TBM" });
        Assert.Equal("Tunnel A", Assert.Single(kept.Items).InfoName);
        // The database holds only the one car, on side 左, so asking for 右 returns an empty list.
        Assert.Empty((await service.GetListAsync(new TunnelPositioningCarGetListInput { LeftRight = TunnelPositioningLeftRight.右 })).Items);
    }
}
