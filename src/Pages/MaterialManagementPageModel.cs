using Zalvotia.Ics.MaterialManagement.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages;

/* Inherit from this PageModel for pages that need localization */
public abstract class MaterialManagementPageModel : AbpPageModel
{
    /// <summary>
    /// Base for the module's pages. It sets the localizer resource and the AutoMapper context used
    /// by L and ObjectMapper.
    /// </summary>
    protected MaterialManagementPageModel()
    {
        LocalizationResourceType = typeof(MaterialManagementResource);
        ObjectMapperContext = typeof(MaterialManagementWebSharedModule);
    }
}
