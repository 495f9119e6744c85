/*
 * Checks that saving a distance for one tunnel spreads its values: piles, KW distances as
 * progress, LeftDistanceZZM_EC and IsReverse go onto the tunnel, FW distances become positions of
 * its 掘进机 cars and EC distances those of its 二衬 cars, by side, and a later update rewrites today's
 * daily progress row.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningDistanceAppServiceTests : TunnelPositioningTestBase
{
    [Fact]
    public async Task Written_distance_moves_tunnel_daily_progress_and_cars()
    {
        var infoId = await CreateTunnelAsync("Tunnel A");
        var otherInfoId = await CreateTunnelAsync("Tunnel B");
        var cars = GetRequiredService<ITunnelPositioningCarAppService>();
        foreach (var carType in new[] { TunnelPositioningCarType.掘进机, TunnelPositioningCarType.二衬 })
        foreach (var leftRight in new[] { TunnelPositioningLeftRight.左, TunnelPositioningLeftRight.右 })
        {
            // Names such as "掘进机左" come from the enum names and key the position check below.
            await cars.CreateAsync(new CreateTunnelPositioningCarDto { InfoId = infoId, CarType = carType, LeftRight = leftRight, Name = $"{carType}{leftRight}" });
        }
        // This car in another tunnel must keep position 7, which shows car moves stay within the
        // written tunnel.
        var otherCar = await cars.CreateAsync(new CreateTunnelPositioningCarDto { InfoId = otherInfoId, CarType = TunnelPositioningCarType.掘进机, Position = 7 });
        var service = GetRequiredService<ITunnelPositioningDistanceAppService>();
        var input = new UpdateTunnelPositioningDistanceDto
        {
            InfoId = infoId, LeftPile = "K1+200", RightPile = "K1+210", LeftDistance_KW = 100, RightDistance_KW = 90,
            LeftDistance_FW = 80, RightDistance_FW = 70, LeftDistance_EC = 30, RightDistance_EC = 20, LeftDistanceZZM_EC = 5, IsReverse = true
        };
        var distance = await service.CreateAsync(input);

        var info = await GetRequiredService<ITunnelPositioningInfoAppService>().GetAsync(infoId);
        Assert.Equal(("K1+200", "K1+210", 100, 90, 5, true), (info.LeftPile, info.RightPile, info.LeftProgress, info.RightProgress, info.LeftDistanceZZM_EC, info.IsReverse));
        cars = GetRequiredService<ITunnelPositioningCarAppService>();
        var positions = (await cars.GetAllListAsync(infoId)).Items.ToDictionary(x => x.Name!, x => x.Position);
        Assert.Equal(new Dictionary<string, int> { ["掘进机左"] = 80, ["掘进机右"] = 70, ["二衬左"] = 30, ["二衬右"] = 20 }, positions);
        Assert.Equal(7, (await cars.GetAsync(otherCar.Id)).Position);

        // The same input is sent again with only the left KW distance changed.
        input.LeftDistance_KW = 120;
        await service.UpdateAsync(distance.Id, input);
        var progress = await GetRequiredService<ITunnelPositioningDailyProgressAppService>().GetListAsync(new TunnelPositioningDailyProgressGetListInput { InfoId = infoId });
        // Create and update on the same day leave one row, holding the updated 120 with the
        // unchanged right value 90.
        var today = Assert.Single(progress.Items);
        Assert.Equal((DateTime.Today, 120, 90), (today.Date, today.LeftProgress, today.RightProgress));
        Assert.Equal(120, (await GetRequiredService<ITunnelPositioningInfoAppService>().GetDistanceAsync(infoId)).LeftDistance_KW);
    }
}
