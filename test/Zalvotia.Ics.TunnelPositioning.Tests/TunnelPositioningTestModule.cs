using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelPositioning;

[DependsOn(typeof(TunnelPositioningApplicationModule), typeof(TunnelPositioningEntityFrameworkCoreModule))]
public class TunnelPositioningTestModule : AbpModule;
