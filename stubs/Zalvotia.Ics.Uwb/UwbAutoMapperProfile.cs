// Stand-in for the UWB module's object maps.
using AutoMapper;
using Zalvotia.Ics.Uwb.Clients;
using Zalvotia.Ics.Uwb.Clients.Dtos;

namespace Zalvotia.Ics.Uwb;

public class UwbAutoMapperProfile : Profile
{
    public UwbAutoMapperProfile()
    {
        CreateMap<UwbClientNode, UwbClientNodeDto>();
    }
}
