/*
 * An empty module for the contracts layer, with no dependencies or services of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelPositioning;

public class TunnelPositioningApplicationContractsModule : AbpModule;
