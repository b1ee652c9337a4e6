/*
 * Backs a create dialog for a material item. A GET loads every supplier and manufacturer from
 * their app services into dropdown lists and hands the page an empty view model. A POST maps the
 * bound view model to a create DTO, passes it to the material service and answers 204 with no
 * body. The dropdown lists are filled only on GET.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.MaterialManagement.Infos;
using Zalvotia.Ics.MaterialManagement.Infos.Dtos;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Infos.MaterialInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Infos.MaterialInfo;

public class CreateModalModel : MaterialManagementPageModel
{
    public List<SelectListItem> SupplierList { get; set; }
    public List<SelectListItem> ManufacturerList { get; set; }

    [BindProperty] public CreateMaterialInfoViewModel ViewModel { get; set; }

    private readonly IMaterialInfoAppService _service;
    private readonly IMaterialSupplierAppService _supplierService;
    private readonly IMaterialManufacturerAppService _manufacturerAppService;

    public CreateModalModel(IMaterialInfoAppService service,
        IMaterialSupplierAppService supplierService,
        IMaterialManufacturerAppService manufacturerAppService)
    {
        _service = service;
        _supplierService = supplierService;
        _manufacturerAppService = manufacturerAppService;
    }

    public virtual async Task OnGetAsync()
    {
        var supplierList = await _supplierService.GetAllListAsync();
        // Each supplier becomes an option whose text is its name and whose value is its Guid as a
        // string, which the form binds back to SupplierId.
        SupplierList = supplierList.Items
            .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
        // A blank option goes in at index 0, ahead of the real suppliers, so the dropdown opens
        // with nothing picked.
        SupplierList.Insert(0, new SelectListItem("", ""));

        var manufacturerList = await _manufacturerAppService.GetAllListAsync();
        ManufacturerList = manufacturerList.Items
            .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
        ManufacturerList.Insert(0, new SelectListItem("", ""));

        ViewModel = new CreateMaterialInfoViewModel();
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // Mapping happens here because the view model carries form attributes the service DTO does
        // not need.
        var dto = ObjectMapper.Map<CreateMaterialInfoViewModel, CreateMaterialInfoDto>(ViewModel);
        await _service.CreateAsync(dto);
        // The dialog needs no page back after a successful create, so the response is an empty
        // 204.
        return NoContent();
    }
}
