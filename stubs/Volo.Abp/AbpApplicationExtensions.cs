// Stand-in for ABP's application start.
using System.Reflection;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp;

public static class AbpApplicationExtensions
{
    public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services) where TStartupModule : AbpModule
    {
        var moduleTypes = new List<Type>();
        AddModuleType(typeof(TStartupModule), moduleTypes);
        // Only ITransientDependency classes are picked up; ABP also registers scoped and singleton
        // ones.
        var types = moduleTypes.Select(x => x.Assembly).Distinct().SelectMany(x => x.GetTypes())
            .Where(x => x is { IsClass: true, IsAbstract: false, IsGenericTypeDefinition: false } && typeof(ITransientDependency).IsAssignableFrom(x));
        foreach (var type in types)
        {
            services.AddTransient(type, provider => CreateService(provider, type));
            foreach (var serviceType in type.GetInterfaces().Where(x => x != typeof(ITransientDependency)))
            {
                services.AddTransient(serviceType, provider => provider.GetRequiredService(type));
            }
        }
        // ABP also calls PreConfigureServices and PostConfigureServices, which this stub skips.
        foreach (var module in moduleTypes.Select(x => (AbpModule)Activator.CreateInstance(x)!))
        {
            module.ServiceConfigurationContext = new ServiceConfigurationContext(services);
            module.ConfigureServices(module.ServiceConfigurationContext);
        }
        return services;
    }

    /// <summary>
    /// ABP runs module initialization hooks here instead; this stub creates databases and resolves
    /// IMapper.
    /// </summary>
    public static void InitializeApplication(this IServiceProvider serviceProvider)
    {
        using var scope = serviceProvider.CreateScope();
        foreach (var dbContext in scope.ServiceProvider.GetServices<DbContext>())
        {
            dbContext.Database.EnsureCreated();
        }
        serviceProvider.GetRequiredService<IMapper>();
    }

    private static void AddModuleType(Type moduleType, List<Type> moduleTypes)
    {
        if (moduleTypes.Contains(moduleType))
        {
            return;
        }
        foreach (var dependedType in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(x => x.DependedTypes))
        {
            AddModuleType(dependedType, moduleTypes);
        }
        moduleTypes.Add(moduleType);
    }

    private static object CreateService(IServiceProvider provider, Type type)
    {
        var service = ActivatorUtilities.CreateInstance(provider, type);
        if (service is ApplicationService applicationService)
        {
            applicationService.LazyServiceProvider = new AbpLazyServiceProvider(provider);
        }
        return service;
    }
}
