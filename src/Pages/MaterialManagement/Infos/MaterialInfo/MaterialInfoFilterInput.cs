/*
 * Holds the search criteria for listing materials: three free-text fields (code, name, model) and
 * two dropdown selections, each labelled through its Display name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Infos.MaterialInfo;

public class MaterialInfoFilterInput
{
    [Display(Name = "MaterialInfoCode")]
    public string Code { get; set; }

    [Display(Name = "MaterialInfoName")]
    public string Name { get; set; }

    [Display(Name = "MaterialInfoModel")]
    public string Model { get; set; }

    /// <summary>
    /// SelectItems makes the ABP form tag helper render this as a dropdown, taking its options from
    /// the page-model property named SupplierList.
    /// </summary>
    [SelectItems("SupplierList")]
    [Display(Name = "MaterialInfoSupplierId")]
    public Guid SupplierId { get; set; }

    [SelectItems("ManufacturerList")]
    [Display(Name = "MaterialInfoManufacturerId")]
    public Guid ManufacturerId { get; set; }
}
