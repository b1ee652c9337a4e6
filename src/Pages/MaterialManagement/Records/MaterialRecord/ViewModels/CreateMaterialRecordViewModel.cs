/*
 * Create form for a material record, bound on POST by the create modal and mapped to
 * CreateMaterialRecordDto. Each Display name is a localization key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialRecord.ViewModels
{
    public class CreateMaterialRecordViewModel
    {
        [Required]
        [Display(Name = "MaterialRecordAgent")]
        public string Agent { get; set; }

        [Required]
        [DataType(DataType.DateTime)]
        [Display(Name = "MaterialRecordRecordTime")]
        public DateTime RecordTime { get; set; }

        /// <summary>
        /// No range is set, so zero or a negative count passes this model's attributes.
        /// </summary>
        [Required]
        [Display(Name = "MaterialRecordCount")]
        public double Count { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "MaterialRecordRemark")]
        public string Remark { get; set; }

        /// <summary>
        /// Hidden, so the material id set on GET is posted back unchanged.
        /// </summary>
        [HiddenInput]
        [Display(Name = "MaterialRecordMaterialId")]
        public Guid MaterialId { get; set; }
    }
}
