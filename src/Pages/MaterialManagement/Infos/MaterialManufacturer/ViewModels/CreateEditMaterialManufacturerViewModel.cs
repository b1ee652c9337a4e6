/*
 * Form model for a manufacturer dialog: a required name, plus an optional remark shown as a
 * four-row text area.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Infos.MaterialManufacturer.ViewModels
{
    public class CreateEditMaterialManufacturerViewModel
    {
        [Required]
        [Display(Name = "MaterialManufacturerName")]
        public string Name { get; set; }

        [TextArea(Rows = 4)]
        [Display(Name = "MaterialManufacturerRemark")]
        public string Remark { get; set; }
    }
}
