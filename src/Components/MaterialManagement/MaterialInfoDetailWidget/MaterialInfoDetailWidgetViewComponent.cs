/*
 * Shows one material's details as a widget. InvokeAsync loads the material through the injected
 * app service by id, maps the result to the detail view model with the ABP object mapper, and
 * renders it with a fixed view. The Widget attribute adds that view's stylesheet.
 */
using Zalvotia.Ics.MaterialManagement.Infos;
using Zalvotia.Ics.MaterialManagement.Infos.Dtos;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Infos.MaterialInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.MaterialManagement.Web.Components.MaterialManagement.MaterialInfoDetailWidget;

[Widget(
    StyleFiles = new[] { "/Components/MaterialManagement/MaterialInfoDetailWidget/Default.cshtml.css" }
)]
public class MaterialInfoDetailWidgetViewComponent : AbpViewComponent
{
    private readonly IMaterialInfoAppService _service;

    public MaterialInfoDetailWidgetViewComponent(IMaterialInfoAppService service)
    {
        _service = service;
    }

    public async Task<IViewComponentResult> InvokeAsync(Guid materialId)
    {
        var dto = await _service.GetAsync(materialId);
        // A MaterialInfoDto to DetailMaterialInfoViewModel mapping must be registered with the
        // object mapper, or this call fails at runtime.
        var vm = ObjectMapper.Map<MaterialInfoDto, DetailMaterialInfoViewModel>(dto);
        // A path starting with ~/ is used as given, so the view is found without the component's
        // name-based view lookup.
        return View("~/Components/MaterialManagement/MaterialInfoDetailWidget/Default.cshtml", vm);
    }
}
