/*
 * Form model for the inventory-detail create modal, posted back to CreateModalModel and mapped to
 * CreateMaterialInventoryDetailDto. Its attributes drive validation, labels and how each field is
 * rendered.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialInventoryDetail.ViewModels
{
    public class CreateMaterialInventoryDetailViewModel
    {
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

        /// <summary>
        /// Remark is the only optional field and is rendered as a three-row text area.
        /// </summary>
        [TextArea(Rows = 3)]
        [Display(Name = nameof(Remark))]
        public string Remark { get; set; }

        [Required]
        [Display(Name = nameof(Count))]
        public double Count { get; set; }

        /// <summary>
        /// Hidden, so the material id set on GET is posted back unchanged.
        /// </summary>
        [HiddenInput]
        [Display(Name = nameof(MaterialId))]
        public Guid MaterialId { get; set; }
    }
}
