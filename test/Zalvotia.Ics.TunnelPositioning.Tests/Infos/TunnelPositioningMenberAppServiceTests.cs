/*
 * Checks that members filter by type or by a text matched against name or code, and that a
 * tunnel's full member list carries the tunnel name.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningMenberAppServiceTests : TunnelPositioningTestBase
{
    [Fact]
    public async Task Members_are_filtered_by_type_and_by_name_or_code_and_listed_by_tunnel()
    {
        var (infoId, otherInfoId) = (await CreateTunnelAsync("North"), await CreateTunnelAsync("South"));
        var service = GetRequiredService<ITunnelPositioningMenberAppService>();
        foreach (var (id, type, name, code) in new[] { (infoId, 1, "Zhang", "M01"), (infoId, 2, "Li", "M02"), (otherInfoId, 2, "Wang", "M03") })
        {
            await service.CreateAsync(new CreateTunnelPositioningMenberDto { InfoId = id, MenberType = type, Name = name, Code = code });
        }

        // Names are sorted so the checks don't depend on list order.
        async Task<string?[]> NamesAsync(TunnelPositioningMenberGetListInput input) => (await service.GetListAsync(input)).Items.Select(x => x.Name).Order().ToArray();
        Assert.Equal(["Zhang"], await NamesAsync(new() { MenberType = 1 }));
        Assert.Equal(["Li"], await NamesAsync(new() { Filter = "M02" }));
        Assert.Equal(["Zhang"], await NamesAsync(new() { Filter = "Zh" }));
        // A filter of only whitespace acts as no filter and keeps all three.
        Assert.Equal(["Li", "Wang", "Zhang"], await NamesAsync(new() { Filter = " " }));
        var all = (await service.GetAllListAsync(infoId)).Items;
        // Wang belongs to South, so North lists two members.
        Assert.Equal(["North", "North"], all.Select(x => x.InfoName));
    }
}
