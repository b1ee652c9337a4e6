/*
 * Check form for a record, filled from MaterialRecordDto on GET and mapped to
 * CheckMaterialRecordDto on POST by CheckModalModel.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.MaterialManagement.Enums;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialRecord.ViewModels
{
    public class CheckMaterialRecordViewModel
    {

        /// <summary>
        /// DataType.Html is only a display hint for this enum field. It adds no validation.
        /// </summary>
        [Required]
        [DataType(DataType.Html)]
        [Display(Name = "MaterialRecordCheckedState")]
        public MaterialRecordCheckedState CheckedState { get; set; }

        [Required]
        [DataType(DataType.DateTime)]
        [Display(Name = "MaterialRecordCheckedTime")]
        public DateTime CheckedTime { get; set; }

        /// <summary>
        /// Check content is required, unlike the remark on the other record forms.
        /// </summary>
        [Required]
        [TextArea(Rows =3)]
        [Display(Name = "MaterialRecordCheckedContent")]
        public string CheckedContent { get; set; }
    }
}
