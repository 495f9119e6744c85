/*
 * Base for this module's application services, fixing which localization resource and object
 * mapper they inherit.
 */
using Zalvotia.Ics.TunnelPositioning.Localization;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelPositioning;

public abstract class TunnelPositioningAppService : ApplicationService
{
    protected TunnelPositioningAppService()
    {
        LocalizationResource = typeof(TunnelPositioningResource);
        // Selects the mapper that TunnelPositioningApplicationModule registers.
        ObjectMapperContext = typeof(TunnelPositioningApplicationModule);
    }
}
