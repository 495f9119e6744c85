/*
 * Builds the host from the module tree, initializes the built application, then maps controllers
 * and runs.
 */
using Volo.Abp;
using Zalvotia.Ics.TunnelPositioning;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<TunnelPositioningHttpApiHostModule>();
var app = builder.Build();
app.Services.InitializeApplication();
app.MapControllers();
app.Run();
