// Stand-in for ABP's module-context object mapper.
using AutoMapper;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AutoMapper;

public class AutoMapperObjectMapper<TContext>(IMapper mapper) : AutoMapperObjectMapper(mapper), IObjectMapper<TContext>;
