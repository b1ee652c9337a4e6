/*
 * Backs an edit dialog for one material item, chosen by the Id in the request. A GET fills the
 * supplier and manufacturer dropdowns the same way the create dialog does, then fetches the item
 * and maps it into the view model so the form opens prefilled. A POST maps the edited view model
 * to an update DTO and sends it with the same Id, then answers 204.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.MaterialManagement.Infos;
using Zalvotia.Ics.MaterialManagement.Infos.Dtos;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Infos.MaterialInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Infos.MaterialInfo;

public class EditModalModel : MaterialManagementPageModel
{
    /// <summary>
    /// SupportsGet lets the query string set Id for the GET load, and HiddenInput writes it into
    /// the form so the POST returns it for UpdateAsync.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditMaterialInfoViewModel ViewModel { get; set; }

    private readonly IMaterialInfoAppService _service;

    public List<SelectListItem> SupplierList { get; set; }
    public List<SelectListItem> ManufacturerList { get; set; }

    private readonly IMaterialSupplierAppService _supplierService;
    private readonly IMaterialManufacturerAppService _manufacturerAppService;

    public EditModalModel(IMaterialInfoAppService service, IMaterialSupplierAppService supplierService,
        IMaterialManufacturerAppService manufacturerAppService)
    {
        _service = service;
        _supplierService = supplierService;
        _manufacturerAppService = manufacturerAppService;
    }

    public virtual async Task OnGetAsync()
    {
        //绑定供应商下拉框
        var supplierList = await _supplierService.GetAllListAsync();
        SupplierList = supplierList.Items.Select(item =>
            new SelectListItem(item.Name, item.Id.ToString())
        ).ToList();
        // The blank first option means an item with no matching supplier still shows an empty
        // choice.
        SupplierList.Insert(0, new SelectListItem("", ""));

        var manufacturerList = await _manufacturerAppService.GetAllListAsync();
        ManufacturerList = manufacturerList.Items.Select(item =>
            new SelectListItem(item.Name, item.Id.ToString())
        ).ToList();
        ManufacturerList.Insert(0, new SelectListItem("", ""));

        //物品信息
        var dto = await _service.GetAsync(Id);
        // The fetched DTO is mapped so its SupplierId and ManufacturerId preselect the matching
        // dropdown entries.
        ViewModel = ObjectMapper.Map<MaterialInfoDto, EditMaterialInfoViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditMaterialInfoViewModel, UpdateMaterialInfoDto>(ViewModel);
        // The target row comes from the bound Id, not from the view model, which holds no id.
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
