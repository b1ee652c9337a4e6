/*
 * Prepares the material record list page. OnGetAsync fills drop-down lists of material names,
 * materials, suppliers and manufacturers, then hands an empty filter to the page. The filter's
 * SelectItems attributes refer to those lists by property name, so the lists must be filled before
 * the form renders. This handler does not query any records.
 */
using Zalvotia.Ics.MaterialManagement.Enums;
using Zalvotia.Ics.MaterialManagement.Infos;
using Zalvotia.Ics.MaterialManagement.Infos.Dtos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialRecord;

public class IndexModel : MaterialManagementPageModel
{
    private readonly IMaterialSupplierAppService _supplierService;
    private readonly IMaterialManufacturerAppService _manufacturerAppService;
    private readonly IMaterialInfoAppService _infoService;
    /// <summary>
    /// Option text and value are both the material name.
    /// </summary>
    public List<SelectListItem> MaterialNameList { get; set; }
    /// <summary>
    /// Option text is the material name and the value is the material id as a string.
    /// </summary>
    public List<SelectListItem> MaterialList { get; set; }

    public List<SelectListItem> SupplierList { get; set; }

    public List<SelectListItem> ManufacturerList { get; set; }
    public MaterialRecordFilterInput Filter { get; set; }
    public bool ShowCheckedState { get; set; }
    /// <summary>
    /// Fields of the filter form. Each Display name is a localization key, and both Name and
    /// MaterialId use "MaterialInfoName", so they show the same label.
    /// </summary>
    public class MaterialRecordFilterInput
    {
        [Display(Name = "MaterialInfoCode")]
        public string Code { get; set; }

        /// <summary>
        /// The name given to SelectItems refers to a property of IndexModel, not of this class.
        /// </summary>
        [SelectItems(nameof(MaterialNameList))]
        [Display(Name = "MaterialInfoName")]
        public string Name { get; set; }

        [Display(Name = "MaterialInfoModel")]
        public string Model { get; set; }

        [SelectItems(nameof(MaterialList))]
        [Display(Name = "MaterialInfoName")]
        public Guid? MaterialId { get; set; }

        [SelectItems(nameof(SupplierList))]
        [Display(Name = "MaterialInfoSupplierId")]
        public Guid? SupplierId { get; set; }

        [SelectItems(nameof(ManufacturerList))]
        [Display(Name = "MaterialInfoManufacturerId")]
        public Guid? ManufacturerId { get; set; }

        /// <summary>
        /// Nullable, so the checked state can be left unset.
        /// </summary>
        [Display(Name = nameof(MaterialRecordCheckedState))] 
        public MaterialRecordCheckedState? CheckedState { get; set; }

    }

    public IndexModel(
        IMaterialSupplierAppService supplierService,
        IMaterialManufacturerAppService manufacturerAppService,
        IMaterialInfoAppService infoService)
    {
        _supplierService = supplierService;
        _manufacturerAppService = manufacturerAppService;
        _infoService = infoService;
    }

    public virtual async Task OnGetAsync()
    {
        var names = await _infoService.GetNameListAsync();
        MaterialNameList =  names.Items.Select(item => new SelectListItem(item, item)).ToList();
        // Each list gets a blank entry at index 0 so that its drop-down starts empty. For example,
        // names ["A", "B"] become ["", "A", "B"].
        MaterialNameList.Insert(0, new SelectListItem("",""));
        var materialList = await _infoService.GetAllListAsync();
        // Ids are turned into strings as option values so they can bind back to the nullable Guid
        // filter fields.
        MaterialList = materialList.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        MaterialList.Insert(0, new SelectListItem("", ""));
        var supplierList = await _supplierService.GetAllListAsync();
        SupplierList = supplierList.Items.Select(item=>new SelectListItem(item.Name,item.Id.ToString())).ToList();
        SupplierList.Insert(0, new SelectListItem("", ""));
        var manufacturerList = await _manufacturerAppService.GetAllListAsync();
        ManufacturerList = manufacturerList.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        ManufacturerList.Insert(0, new SelectListItem("", ""));
        // A new filter leaves every field null, so no option is preselected.
        Filter = new MaterialRecordFilterInput();
        // Set to true on every GET.
        ShowCheckedState = true;
    }
}
