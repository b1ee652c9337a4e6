/*
 * Read-only copy of a record shown beside the check form. No field is marked required because the
 * model is only filled by mapping from MaterialRecordDto and is never bound from a post.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialRecord.ViewModels
{
    public class DetailMaterialRecordViewModel
    {
        /// <summary>
        /// Holds the raw material id, not the material's name.
        /// </summary>
        [Display(Name = "MaterialRecordMaterialId")]
        public Guid MaterialId { get; set; }

        [Display(Name = "MaterialRecordCount")]
        public double Count { get; set; }

        [Display(Name = "MaterialRecordRecordTime")]
        public DateTime RecordTime { get; set; }

        [Display(Name = "MaterialRecordAgent")]
        public string Agent { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "MaterialRecordRemark")]
        public string Remark { get; set; }
    }
}
