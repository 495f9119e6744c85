/*
 * Keeps a tunnel info and its dependants in step with a changed distance record: the info gets the
 * two piles and the _KW pair, today's progress row for that info gets the same pair, and each of
 * the info's cars gets the distance matching its type and side. The info step runs first, and the
 * only explicit repository write is the insert of a missing progress row.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;
using Zalvotia.Ics.TunnelPositioning.Infos;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

using Volo.Abp.Domain.Repositories;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities.Events;
using Volo.Abp.EventBus;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.TunnelPositioning.LocalEventHandlers;
public class TunnelPositioningDistanceLocalEventHandler :
    ILocalEventHandler<EntityChangedEventData<TunnelPositioningDistance>>,
    ITransientDependency
{
    private readonly IObjectMapper<TunnelPositioningApplicationModule> ObjectMapper;
    private readonly ITunnelPositioningInfoRepository _infoRepository;
    private readonly ITunnelPositioningDailyProgressRepository _dailyProgressRepository;
    private readonly ITunnelPositioningCarRepository _carRepository;

    public TunnelPositioningDistanceLocalEventHandler(
        IObjectMapper<TunnelPositioningApplicationModule> objectMapper,
        ITunnelPositioningInfoRepository infoRepository,
        ITunnelPositioningDailyProgressRepository dailyProgressRepository,
        ITunnelPositioningCarRepository carRepository)
    {
        ObjectMapper = objectMapper;
        _infoRepository = infoRepository;
        _dailyProgressRepository = dailyProgressRepository;
        _carRepository = carRepository;
    }
    public async Task HandleEventAsync(EntityChangedEventData<TunnelPositioningDistance> eventData)
    {
        var entity = eventData.Entity;
        await DoInfoAsync(entity);
        await DoCarsAsync(entity);
    }

    /// <summary>
    ///  TunnelPositioningInfo 
    /// </summary>
    private async Task DoInfoAsync(TunnelPositioningDistance entity)
    {
        // Throws if no info has this InfoId, so no progress row or car is touched.
        var info = await _infoRepository.GetAsync(entity.InfoId);
        info.LeftPile = entity.LeftPile;
        info.RightPile = entity.RightPile;
        // Progress follows the _KW pair only; for example, LeftDistance_KW 340 sets LeftProgress
        // to 340.
        info.LeftProgress = entity.LeftDistance_KW;
        info.RightProgress = entity.RightDistance_KW;
        //DailyProgress
        var today= DateTime.Today;
        // A row is inserted only when none is found, so repeated events on one day rewrite a
        // single row instead of adding more.
        var dailyProgress = await _dailyProgressRepository.FirstOrDefaultAsync(x => x.InfoId == entity.InfoId && x.Date == today);
        if (dailyProgress == null)
        {
            // Date and its year, month and day parts all come from the same today value, so they
            // agree.
            dailyProgress = ObjectMapper.Map<CreateTunnelPositioningDailyProgressDto, TunnelPositioningDailyProgress>(
                new CreateTunnelPositioningDailyProgressDto
                {
                    InfoId = entity.InfoId,
                    Years = today.Year,
                    Months = today.Month,
                    Days = today.Day,
                    Date = today,
                    LeftProgress = entity.LeftDistance_KW,
                    RightProgress = entity.RightDistance_KW,
                });
            await _dailyProgressRepository.InsertAsync(dailyProgress);
        }
        else
        {
            // There is no UpdateAsync here or for the info above, so these edits persist only if
            // the loaded entities are change-tracked and saved with the unit of work.
            dailyProgress.LeftProgress = entity.LeftDistance_KW;
            dailyProgress.RightProgress = entity.RightDistance_KW;
        }
    }
    /// <summary>
    /// 更新车位置
    /// </summary>
    private async Task DoCarsAsync(TunnelPositioningDistance entity)
    {
        // Loads every car of the info once; the type filters below run in memory.
        var cars = await _carRepository.GetListAsync(x => x.InfoId == entity.InfoId);
        if (cars.Any(x => x.CarType == TunnelPositioningCarType.掘进机))
        {
            // 掘进机 cars take their side's _FW value; for example, LeftDistance_FW 120 and
            // RightDistance_FW 95 move a 右 car to 95.
            foreach (var item in cars.Where(x => x.CarType == TunnelPositioningCarType.掘进机))
            {
                // A LeftRight value other than 左 or 右 leaves Position unchanged.
                item.Position = item.LeftRight switch
                {
                    TunnelPositioningLeftRight.左 => entity.LeftDistance_FW,
                    TunnelPositioningLeftRight.右 => entity.RightDistance_FW,
                    _ => item.Position
                };
            }
        }
        if (cars.Any(x => x.CarType==TunnelPositioningCarType.二衬))
        {
            foreach (var item in cars.Where(x => x.CarType == TunnelPositioningCarType.二衬))
            {
                item.Position = item.LeftRight switch
                {
                    TunnelPositioningLeftRight.左 => entity.LeftDistance_EC,
                    TunnelPositioningLeftRight.右 => entity.RightDistance_EC,
                    _ => item.Position
                };
            }
        }
        if (cars.Any(x => x.CarType == TunnelPositioningCarType.扣轮机))
        {
            // 扣轮机 cars take the _KW pair, the same values written as progress above.
            foreach (var item in cars.Where(x => x.CarType == TunnelPositioningCarType.扣轮机))
            {
                item.Position = item.LeftRight switch
                {
                    TunnelPositioningLeftRight.左 => entity.LeftDistance_KW,
                    TunnelPositioningLeftRight.右 => entity.RightDistance_KW,
                    _ => item.Position
                };
            }
        }
    }
}
