// Stand-ins for the theme and tag helper modules the web module depends on: the theme serves its
// plain layout (Pages/Shared/_Layout.cshtml) and abp.js (/libs/abp/abp.js); the other two are
// empty.
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Abp.AspNetCore.Mvc.Ui.Theme
{
    [DependsOn(typeof(AbpAspNetCoreMvcUiThemeSharedModule))]
    public class ZalvotiaAbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options =>
                options.FileSets.AddEmbedded<ZalvotiaAbpAspNetCoreMvcUiThemeSharedModule>());
        }
    }
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages
{
    public class ZalvotiaAbpAspNetCoreMvcUiPackagesModule : AbpModule
    {
    }
}

namespace Bangle.Abp.TagHelperPlus
{
    public class BangleAbpTagHelperPlusModule : AbpModule
    {
    }
}
