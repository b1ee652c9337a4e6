/*
 * Configures ABP at start-up. The embedded files must be in the virtual file system for the
 * localization to find its JSON texts, which are keyed by culture with English as the default.
 */
using Zalvotia.Ics.MaterialManagement.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.MaterialManagement;

/// <summary>
/// Application contracts module: it registers the MaterialManagementResource texts, embedded in
/// this assembly.
/// </summary>
public class MaterialManagementApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<MaterialManagementApplicationContractsModule>();
        });

        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Add<MaterialManagementResource>("en")
                .AddVirtualJson("/Localization/MaterialManagement");
        });
    }
}
