// Stand-in for ABP's IObjectMapper<TContext>.
namespace Volo.Abp.ObjectMapping;

public interface IObjectMapper<TContext> : IObjectMapper;
