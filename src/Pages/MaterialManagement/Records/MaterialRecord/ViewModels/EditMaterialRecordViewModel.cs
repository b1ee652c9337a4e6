/*
 * Edit form for a record, filled from MaterialRecordDto on GET and mapped to
 * UpdateMaterialRecordDto on POST. It carries no ids, because EditModalModel holds the record Id
 * separately.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialRecord.ViewModels
{
    public class EditMaterialRecordViewModel
    {
        [Required]
        [Display(Name = "MaterialRecordCount")]
        public double Count { get; set; }

        [Required]
        [Display(Name = "MaterialRecordRecordTime")]
        public DateTime RecordTime { get; set; }

        [Required]
        [Display(Name = "MaterialRecordAgent")]
        public string Agent { get; set; }

        /// <summary>
        /// Remark is the only optional field.
        /// </summary>
        [TextArea(Rows = 3)]
        [Display(Name = "MaterialRecordRemark")]
        public string Remark { get; set; }
    }
}
