/*
 * Form model for recording how much of a material was used: a count, a time, the agent and an
 * optional remark. The material the record belongs to travels as a hidden field and is not shown
 * for editing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialConsumeRecord.ViewModels
{
    public class CreateMaterialConsumeRecordViewModel
    {
        [Required]
        [Display(Name = "MaterialConsumeRecordCount")]
        public double Count { get; set; }

        [Required]
        [DataType(DataType.DateTime)]
        [Display(Name = "MaterialConsumeRecordRecordTime")]
        public DateTime RecordTime { get; set; }

        [Required]
        [Display(Name = "MaterialConsumeRecordAgent")]
        public string Agent { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "MaterialConsumeRecordRemark")]
        public string Remark { get; set; }

        /// <summary>
        /// The material id is written into the form as a hidden field, so whatever value the page
        /// sets is posted back unchanged with the record.
        /// </summary>
        [HiddenInput]
        [Display(Name = "MaterialConsumeRecordMaterialId")]
        public Guid MaterialId { get; set; }
    }
}
