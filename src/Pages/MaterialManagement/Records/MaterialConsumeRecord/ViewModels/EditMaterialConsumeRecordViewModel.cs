/*
 * Form model for editing a consumption record, with the same count, time, agent and remark fields
 * as the create model. It carries no material id, so the material link is not part of what this
 * form sends.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialConsumeRecord.ViewModels
{
    public class EditMaterialConsumeRecordViewModel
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
    }
}
