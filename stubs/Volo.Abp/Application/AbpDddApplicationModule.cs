// Stand-in for ABP's AbpDddApplicationModule.
using Volo.Abp.Modularity;

namespace Volo.Abp.Application;

public class AbpDddApplicationModule : AbpModule;
