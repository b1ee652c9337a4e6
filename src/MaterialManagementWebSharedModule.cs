/*
 * Registers the shared web layer of the material management module with the ABP module system. It
 * declares the modules it depends on, then wires this assembly's localization, Razor pages,
 * embedded files and AutoMapper profiles. The PreConfigure actions are collected first and applied
 * later, when the framework builds MVC, which is why they sit in PreConfigureServices.
 */
using Bangle.Abp.TagHelperPlus;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages;
using Zalvotia.Abp.AspNetCore.Mvc.Ui.Theme;
using Zalvotia.Ics.MaterialManagement.Localization;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.MaterialManagement.Web;

[DependsOn(
    typeof(MaterialManagementApplicationContractsModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
)]
[DependsOn(typeof(BangleAbpTagHelperPlusModule))]
[DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiPackagesModule))]
[DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiThemeSharedModule))]
public class MaterialManagementWebSharedModule :AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            // Validation messages and Display names on this assembly's view models are looked up
            // in MaterialManagementResource, so keys such as "MaterialRecordAgent" must exist
            // there.
            options.AddAssemblyResource(
                typeof(MaterialManagementResource),
                typeof(MaterialManagementWebSharedModule).Assembly
            );
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Adds this assembly as an MVC application part so its Razor pages and page models are
            // discovered. The IfNotExists form avoids adding the same part twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(MaterialManagementWebSharedModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Serves this assembly's embedded files through the virtual file system.
            options.FileSets.AddEmbedded<MaterialManagementWebSharedModule>();
        });

        context.Services.AddAutoMapperObjectMapper<MaterialManagementWebSharedModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate set to true, the mapping profiles are checked at startup, so a map
            // with unmapped members fails early instead of at its first Map call.
            options.AddMaps<MaterialManagementWebSharedModule>(validate: true);
        });

        Configure<RazorPagesOptions>(options =>
        {
        });
    }
}
