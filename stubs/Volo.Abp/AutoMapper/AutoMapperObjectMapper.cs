// Stand-in for ABP's AutoMapper object mapper.
using AutoMapper;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AutoMapper;

public class AutoMapperObjectMapper(IMapper mapper) : IObjectMapper
{
    /// <summary>
    /// Skips ABP's lookup of custom per-type mappers.
    /// </summary>
    public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);

    public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) => mapper.Map(source, destination);
}
