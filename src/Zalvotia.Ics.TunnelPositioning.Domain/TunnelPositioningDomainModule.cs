/*
 * An empty domain module with no dependencies or registrations of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelPositioning;

public class TunnelPositioningDomainModule : AbpModule;
