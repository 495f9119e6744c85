/*
 * Checks that the daily progress list narrows rows by tunnel and date and carries the tunnel name,
 * and that the reports turn the stored left and right values into gains, largest minus smallest,
 * per month and per window.
 */
namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningDailyProgressAppServiceTests : TunnelPositioningTestBase
{
    [Fact]
    public async Task Daily_progress_is_listed_by_tunnel_and_date_with_the_tunnel_name()
    {
        var (infoId, otherInfoId) = (await CreateTunnelAsync("North"), await CreateTunnelAsync("South"));
        await AddProgressAsync(infoId, DateTime.Today, 10, 5);
        await AddProgressAsync(infoId, DateTime.Today.AddDays(-1), 8, 4);
        await AddProgressAsync(otherInfoId, DateTime.Today, 3, 3);

        var input = new TunnelPositioningDailyProgressGetListInput { InfoId = infoId, Date = DateTime.Today };
        var item = Assert.Single((await GetRequiredService<ITunnelPositioningDailyProgressAppService>().GetListAsync(input)).Items);
        Assert.Equal(("North", 10), (item.InfoName, item.LeftProgress));
    }

    [Fact]
    public async Task Reports_take_max_minus_min_of_each_month_and_window()
    {
        var infoId = await CreateTunnelAsync("North");
        // month is the first of the current month: on the 17th, AddDays(1 - 17) steps back 16
        // days.
        var (today, month) = (DateTime.Today, DateTime.Today.AddDays(1 - DateTime.Today.Day));
        foreach (var (date, left) in new[] { (month.AddMonths(-2), 10), (month.AddMonths(-2).AddDays(3), 25), (today.AddDays(-20), 40), (today.AddDays(-5), 70), (today.AddDays(-1), 90), (today, 100) })
        {
            // Integer halving makes the right values 5, 12, 20, 35, 45, 50.
            await AddProgressAsync(infoId, date, left, left / 2);
        }
        var service = GetRequiredService<ITunnelPositioningDailyProgressAppService>();

        var monthly = (await service.GetMonthlyReportAsync(infoId)).Items;
        // Item 9 is the month two back: 25 - 10 = 15 on the left and 12 - 5 = 7 on the right.
        Assert.Equal((month.AddMonths(-11), month.AddMonths(-2), 15, 7), (monthly[0].Date, monthly[9].Date, monthly[9].LeftProgress, monthly[9].RightProgress));
        var report = await service.GetNumberReportAsync(infoId);
        // Totals are the top values; month is 100 - 40, so it reaches the row 20 days back but not
        // the rows two months back; week is 100 - 70, so it stops short of that row; today is 100
        // - 90, so it takes in yesterday's row.
        Assert.Equal((100, 50, 60, 30, 30, 15, 10, 5),
            (report.LeftAll, report.RightAll, report.LeftMonth, report.RightMonth, report.LeftWeek, report.RightWeek, report.LeftToday, report.RightToday));
        var none = await service.GetNumberReportAsync(Guid.NewGuid());
        Assert.Equal((0, 0, 0), (none.LeftAll, none.LeftMonth, none.LeftToday));
    }

    private Task AddProgressAsync(Guid infoId, DateTime date, int left, int right) =>
        GetRequiredService<ITunnelPositioningDailyProgressAppService>().CreateAsync(
            new CreateTunnelPositioningDailyProgressDto { InfoId = infoId, Date = date, LeftProgress = left, RightProgress = right });
}
