/*
 * Carries the same five filter fields as the material info filter and uses the same MaterialInfo
 * display names, so alarm-record searches narrow by material code, name, model, supplier or
 * manufacturer.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialCountAlarmRecord;

public class MaterialCountAlarmRecordFilterInput
{
    [Display(Name = "MaterialInfoCode")]
    public string Code { get; set; }

    [Display(Name = "MaterialInfoName")]
    public string Name { get; set; }

    [Display(Name = "MaterialInfoModel")]
    public string Model { get; set; }

    [SelectItems("SupplierList")]
    [Display(Name = "MaterialInfoSupplierId")]
    public Guid SupplierId { get; set; }

    /// <summary>
    /// The options for this dropdown come from the page-model property named ManufacturerList, as
    /// with the supplier field above.
    /// </summary>
    [SelectItems("ManufacturerList")]
    [Display(Name = "MaterialInfoManufacturerId")]
    public Guid ManufacturerId { get; set; }
}
