/*
 * Registers AutoMapper conversions between the tunnel-positioning entities and their DTOs. Each
 * entity maps to a read DTO, and create and update DTOs map back onto the entity, so callers can
 * convert in either direction through one configuration.
 */
using AutoMapper;
using Zalvotia.Ics.TunnelPositioning.Infos;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning;

public class TunnelPositioningApplicationAutoMapperProfile : Profile
{
    public TunnelPositioningApplicationAutoMapperProfile()
    {
        // The three ignored DTO members are not filled from the entity. Ignore leaves them at
        // their default after mapping and keeps configuration validation from reporting them as
        // unmapped.
        CreateMap<TunnelPositioningInfo, TunnelPositioningInfoDto>()
            .ForMember(_ => _.LeftDistanceZZM_EC, ops => ops.Ignore())
            .ForMember(_ => _.RightDistanceZZM_EC, ops => ops.Ignore())
            .ForMember(_ => _.IsReverse, ops => ops.Ignore())
            ;
        // MemberList.Destination makes validation check that every entity member is matched by a
        // DTO member or configured. An entity property added without a DTO counterpart would then
        // fail validation.
        CreateMap<CreateUpdateTunnelPositioningInfoDto, TunnelPositioningInfo>(MemberList.Destination);


        // InfoName, EmployeeName and EmployeeInfo stay at their default values after this map.
        CreateMap<TunnelPositioningLabel, TunnelPositioningLabelDto>()
            .ForMember(_ => _.InfoName, ops => ops.Ignore())
            .ForMember(_ => _.EmployeeName, ops => ops.Ignore())
            .ForMember(_ => _.EmployeeInfo, ops => ops.Ignore())
            ;
        CreateMap<CreateTunnelPositioningLabelDto, TunnelPositioningLabel>(MemberList.Destination);
        CreateMap<UpdateTunnelPositioningLabelDto, TunnelPositioningLabel>(MemberList.Destination);

        // With no ForMember calls, these maps copy members only by matching names.
        CreateMap<TunnelPositioningProjectInfo, TunnelPositioningProjectInfoDto>();
        CreateMap<CreateTunnelPositioningProjectInfoDto, TunnelPositioningProjectInfo>(MemberList.Destination);
        CreateMap<UpdateTunnelPositioningProjectInfoDto, TunnelPositioningProjectInfo>(MemberList.Destination);


        CreateMap<TunnelPositioningDistance, TunnelPositioningDistanceDto>();
        CreateMap<CreateTunnelPositioningDistanceDto, TunnelPositioningDistance>(MemberList.Destination);
        CreateMap<UpdateTunnelPositioningDistanceDto, TunnelPositioningDistance>(MemberList.Destination);

        // InfoName is skipped here, as in the other label, progress and member read maps.
        CreateMap<TunnelPositioningCar, TunnelPositioningCarDto>()
            .ForMember(_ => _.InfoName, ops => ops.Ignore());
        CreateMap<CreateTunnelPositioningCarDto, TunnelPositioningCar>(MemberList.Destination);
        CreateMap<UpdateTunnelPositioningCarDto, TunnelPositioningCar>(MemberList.Destination);
        
        CreateMap<TunnelPositioningDailyProgress, TunnelPositioningDailyProgressDto>()
            .ForMember(_=>_.InfoName, ops => ops.Ignore());
        CreateMap<CreateTunnelPositioningDailyProgressDto, TunnelPositioningDailyProgress>(MemberList.Destination);
        CreateMap<UpdateTunnelPositioningDailyProgressDto, TunnelPositioningDailyProgress>(MemberList.Destination);

        // The same pattern applies: InfoName is ignored on read, and destination-checked create
        // and update maps follow.
        CreateMap<TunnelPositioningMenber, TunnelPositioningMenberDto>()
            .ForMember(_ => _.InfoName, ops => ops.Ignore())
            ;
        CreateMap<CreateTunnelPositioningMenberDto, TunnelPositioningMenber>(MemberList.Destination);
        CreateMap<UpdateTunnelPositioningMenberDto, TunnelPositioningMenber>(MemberList.Destination);
    }
}
