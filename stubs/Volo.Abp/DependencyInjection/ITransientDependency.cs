// Stand-in for ABP's ITransientDependency.
namespace Volo.Abp.DependencyInjection;

public interface ITransientDependency;
