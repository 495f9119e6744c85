/*
 * Checks that reading a tunnel's project info for the first time yields a blank one keyed by the
 * tunnel id, which can then be updated and found by part of its constructing unit.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningProjectInfoAppServiceTests : TunnelPositioningTestBase
{
    [Fact]
    public async Task First_get_stores_a_blank_project_info_that_is_updated_and_listed_by_unit()
    {
        var infoId = await CreateTunnelAsync("North");
        var service = GetRequiredService<ITunnelPositioningProjectInfoAppService>();
        var blank = await service.GetAsync(infoId);
        // Id equals InfoId, so there is one project info per tunnel, and ConstructingUnit starts
        // as "".
        Assert.Equal((infoId, infoId, ""), (blank.Id, blank.InfoId, blank.ConstructingUnit));
        await GetRequiredService<ITunnelPositioningProjectInfoAppService>().UpdateAsync(infoId, new UpdateTunnelPositioningProjectInfoDto { InfoId = infoId, ConstructingUnit = "CRCC No.1", Length = 1200 });

        Assert.Equal(1200, (await GetRequiredService<ITunnelPositioningInfoAppService>().GetProjectInfoAsync(infoId)).Length);
        // "CRCC" finds "CRCC No.1" by its start.
        Assert.Single((await service.GetListAsync(new TunnelPositioningProjectInfoGetListInput { ConstructingUnit = "CRCC" })).Items);
        Assert.Empty((await service.GetListAsync(new TunnelPositioningProjectInfoGetListInput { ConstructingUnit = "CREC" })).Items);
    }
}
