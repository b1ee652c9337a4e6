/*
 * Form model of the stocktaking edit page, bound from the posted form and mapped to
 * UpdateMaterialInventoryDetailDto.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialInventoryDetail.ViewModels
{
    /// <summary>
    /// Editable fields of a stocktaking. It has no MaterialId, so the edited entry keeps its
    /// material.
    /// </summary>
    public class EditMaterialInventoryDetailViewModel
    {
        /// <summary>
        /// Each Display name is the property's own name, which the data-annotation localization
        /// then looks up as a text key.
        /// </summary>
        [Required]
        [Display(Name = nameof(RecordTime))]
        public DateTime RecordTime { get; set; }

        [Required]
        [Display(Name = nameof(Agent))]
        public string Agent { get; set; }

        [Required]
        [Display(Name = nameof(BeforeCount))]
        public double BeforeCount { get; set; }

        [Required]
        [Display(Name = nameof(AfterCount))]
        public double AfterCount { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = nameof(Remark))]
        public string Remark { get; set; }

        /// <summary>
        /// Whatever is entered here is stored as AfterCount minus BeforeCount instead, so 8 before
        /// and 8 after store 0.
        /// </summary>
        [Required]
        [Display(Name = nameof(Count))]
        public double Count { get; set; }
    }
}
