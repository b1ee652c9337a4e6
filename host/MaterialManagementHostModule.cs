using Microsoft.AspNetCore.Builder;
using Zalvotia.Ics.MaterialManagement.Web;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.MaterialManagement.Host;

/// <summary>
/// The host's part: it loads the web and application modules and serves their pages, files and API.
/// </summary>
[DependsOn(
    typeof(MaterialManagementWebSharedModule),
    typeof(MaterialManagementApplicationModule)
)]
public class MaterialManagementHostModule : AbpModule
{
    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        var app = context.GetApplicationBuilder();
        app.UseStaticFiles();
        app.UseRouting();
        app.UseConfiguredEndpoints();
    }
}
