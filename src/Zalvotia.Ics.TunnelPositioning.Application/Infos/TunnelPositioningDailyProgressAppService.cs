/*
 * Application service for daily tunnel progress records, built on the ABP CrudAppService base,
 * which supplies the standard get, list, create, update and delete operations. List queries can be
 * narrowed by an optional InfoId and Date, and each returned DTO gets its InfoName from the
 * matching info record. Two report methods check the list policy and then read the progress
 * repository directly. They treat LeftProgress and RightProgress as cumulative readings, so
 * progress over a period is the largest reading minus the smallest.
 */
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningDailyProgressAppService : CrudAppService<
        TunnelPositioningDailyProgress, //The TunnelPositioning entity
        TunnelPositioningDailyProgressDto, //Used to show TunnelPositioning
        Guid, //Primary key of the TunnelPositioning entity
        TunnelPositioningDailyProgressGetListInput, //Used for paging/sorting
        CreateTunnelPositioningDailyProgressDto, //Used to create TunnelPositioning
        UpdateTunnelPositioningDailyProgressDto>, //Used to update TunnelPositioning
    ITunnelPositioningDailyProgressAppService
{
    /// <summary>
    /// Kept so the report methods can query progress records directly.
    /// </summary>
    private readonly ITunnelPositioningDailyProgressRepository _repository;
    /// <summary>
    /// Used only to look up info names when list output is mapped.
    /// </summary>
    private readonly ITunnelPositioningInfoRepository _infoRepository;
    /// <summary>
    /// Get and list share one policy name, and the report methods check the list policy through
    /// CheckGetListPolicyAsync.
    /// </summary>
    protected override string GetPolicyName { get; set; } = "TunnelPositioning.TunnelPositioningDailyProgress";
    protected override string GetListPolicyName { get; set; } = "TunnelPositioning.TunnelPositioningDailyProgress";
    public TunnelPositioningDailyProgressAppService(ITunnelPositioningDailyProgressRepository repository,
        ITunnelPositioningInfoRepository infoRepository)
        : base(repository)
    {
        _repository = repository;
        _infoRepository = infoRepository;
    }
    protected override async Task<IQueryable<TunnelPositioningDailyProgress>> CreateFilteredQueryAsync(TunnelPositioningDailyProgressGetListInput input)
    {
        // Each filter is added only when its input has a value. Date is matched by exact equality,
        // so a stored value with a time part must match that time as well.
        return (await base.CreateFilteredQueryAsync(input))
            .WhereIf(input.InfoId.HasValue, x => x.InfoId == input.InfoId)
            .WhereIf(input.Date.HasValue, x => x.Date == input.Date)
            ;
    }
    protected override async Task<List<TunnelPositioningDailyProgressDto>> MapToGetListOutputDtosAsync(List<TunnelPositioningDailyProgress> entities)
    {
        // Loads every info record once per call, and each DTO is then matched against that list in
        // memory by Id.
        var infos = await _infoRepository.GetListAsync();
        var dtos = await base.MapToGetListOutputDtosAsync(entities);
        foreach (var dto in dtos)
        {
            TunnelPositioningInfo? info = infos.FirstOrDefault(x => x.Id == dto.InfoId);
            // When no info record matches, InfoName keeps whatever value the base mapping gave it.
            if (info is not null)
            {
                dto.InfoName = info.Name;
            }
        }
        return dtos;
    }

    /// <summary>
    /// 月报表
    /// </summary>
    /// <returns></returns>
    public virtual async Task<ListResultDto<TunnelPositioningDailyProgressMonthlyReportDto>> GetMonthlyReportAsync(Guid infoId)
    {
        await CheckGetListPolicyAsync();
        var result = new List<TunnelPositioningDailyProgressMonthlyReportDto>();
        // These three steps find the first day of the month eleven months back. If today is the
        // 15th, AddMonths(-11) lands on the 15th of that month, and AddDays(1 - 15) moves it to
        // the 1st.
        DateTime startTime = DateTime.Today;
        startTime = startTime.AddMonths(-11);
        startTime = startTime.AddDays(1 - startTime.Day);
        // Records since the start are loaded once and grouped into months in memory.
        var dailyProgresses = await _repository.GetListAsync(x => x.InfoId == infoId && x.Date >= startTime);
        // Usually yields twelve months, including the current one. When today is the 1st, the
        // current month's start equals today, so only eleven entries are produced.
        while (startTime < DateTime.Today)
        {
            // Each month is a half-open range, from its 1st up to but not including the next
            // month's 1st.
            var monthProgresses = dailyProgresses.Where(x => x.Date >= startTime && x.Date < startTime.AddMonths(1));
            var count = monthProgresses.Count();

            // A month with readings 120, 135 and 150 gives 150 - 120 = 30. A month with no records
            // gives 0, and a month with a single record also gives 0.
            var dto = new TunnelPositioningDailyProgressMonthlyReportDto()
            {
                Date = startTime,
                LeftProgress = count > 0 ? monthProgresses.Max(x => x.LeftProgress) - monthProgresses.Min(x => x.LeftProgress) : 0,
                RightProgress = count > 0 ? monthProgresses.Max(x => x.RightProgress) - monthProgresses.Min(x => x.RightProgress) : 0,
            };
            result.Add(dto);
            startTime = startTime.AddMonths(1);
        }
        return new ListResultDto<TunnelPositioningDailyProgressMonthlyReportDto>(result);
    }
    /// <summary>
    /// 统计表
    /// </summary>
    /// <returns></returns>
    public virtual async Task<TunnelPositioningDailyProgressNumberReportDto> GetNumberReportAsync(Guid infoId)
    {
        await CheckGetListPolicyAsync();
        // The query is only built here. It runs when Any, Max or Min is called on it.
        var query = (await _repository.GetQueryableAsync()).Where(x => x.InfoId == infoId);
        // Max and Min fail on an empty sequence, so each window is checked with Any before it is
        // aggregated.
        if (query.Any())
        {
            // LeftAll and RightAll are the highest readings ever recorded, not differences.
            var leftAllMax = await _repository.AsyncExecuter.MaxAsync(query.Select(x => x.LeftProgress));
            var rightAllMax = await _repository.AsyncExecuter.MaxAsync(query.Select(x => x.RightProgress));
            int leftMonthMax = 0;
            int rightMonthMax = 0;
            int leftMonthMin = 0;
            int rightMonthMin = 0;
            // The month window starts one month and one day before today.
            var monthQuery = query.Where(x => x.Date >= DateTime.Today.AddMonths(-1).AddDays(-1));
            if (monthQuery.Any())
            {
                leftMonthMax = await _repository.AsyncExecuter.MaxAsync(monthQuery.Select(x => x.LeftProgress));
                rightMonthMax = await _repository.AsyncExecuter.MaxAsync(monthQuery.Select(x => x.RightProgress));
                leftMonthMin = await _repository.AsyncExecuter.MinAsync(monthQuery.Select(x => x.LeftProgress));
                rightMonthMin = await _repository.AsyncExecuter.MinAsync(monthQuery.Select(x => x.RightProgress));
            }

            int leftWeekMax = 0;
            int rightWeekMax = 0;
            int leftWeekMin = 0;
            int rightWeekMin = 0;
            // The week window covers the last eight days plus today.
            var weekQuery = query.Where(x => x.Date >= DateTime.Today.AddDays(-8));
            if (weekQuery.Any())
            {
                leftWeekMax = await _repository.AsyncExecuter.MaxAsync(weekQuery.Select(x => x.LeftProgress));
                rightWeekMax = await _repository.AsyncExecuter.MaxAsync(weekQuery.Select(x => x.RightProgress));
                leftWeekMin = await _repository.AsyncExecuter.MinAsync(weekQuery.Select(x => x.LeftProgress));
                rightWeekMin = await _repository.AsyncExecuter.MinAsync(weekQuery.Select(x => x.RightProgress));
            }

            int leftTodayMax = 0;
            int rightTodayMax = 0;
            int leftTodayMin = 0;
            int rightTodayMin = 0;
            // This window includes yesterday, so yesterday at 100 and today at 112 gives 12.
            var todayQuery = query.Where(x => x.Date >= DateTime.Today.AddDays(-1));
            if (todayQuery.Any())
            {
                leftTodayMax = await _repository.AsyncExecuter.MaxAsync(todayQuery.Select(x => x.LeftProgress));
                rightTodayMax = await _repository.AsyncExecuter.MaxAsync(todayQuery.Select(x => x.RightProgress));
                leftTodayMin = await _repository.AsyncExecuter.MinAsync(todayQuery.Select(x => x.LeftProgress));
                rightTodayMin = await _repository.AsyncExecuter.MinAsync(todayQuery.Select(x => x.RightProgress));
            }

            // A window with no records keeps its max and min at 0, so its difference is 0.
            return new TunnelPositioningDailyProgressNumberReportDto()
            {
                LeftAll = leftAllMax,
                RightAll = rightAllMax,
                LeftMonth = leftMonthMax - leftMonthMin,
                RightMonth = rightMonthMax - rightMonthMin,
                LeftWeek = leftWeekMax - leftWeekMin,
                RightWeek = rightWeekMax - rightWeekMin,
                LeftToday = leftTodayMax - leftTodayMin,
                RightToday = rightTodayMax - rightTodayMin,
            };
        }
        // With no records at all, only LeftAll and RightAll are set here. The other fields keep
        // the DTO's defaults.
        return new TunnelPositioningDailyProgressNumberReportDto()
        {
            LeftAll = 0,
            RightAll = 0,
        };
    }
}
