using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.MaterialManagement;

/// <summary>
/// Application module: the app services (registered by convention), their maps, and the SQLite
/// database named by the "Default" connection string, whose schema is created at start when missing.
/// </summary>
[DependsOn(
    typeof(MaterialManagementApplicationContractsModule),
    typeof(AbpAutoMapperModule)
)]
public class MaterialManagementApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var connectionString = context.Services.GetConfiguration().GetConnectionString("Default");
        context.Services.AddDbContext<MaterialManagementDbContext>(options => options.UseSqlite(connectionString));

        Configure<AbpAutoMapperOptions>(options =>
        {
            options.AddMaps<MaterialManagementApplicationModule>();
        });
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<MaterialManagementDbContext>().Database.EnsureCreated();
    }
}
