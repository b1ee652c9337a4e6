/*
 * Form model for the material create dialog. Most fields are required, while Price and Remark are
 * optional. Supplier and manufacturer are picked from dropdowns whose options come from the page's
 * lists.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Infos.MaterialInfo.ViewModels
{
    public class CreateMaterialInfoViewModel
    {
        [Required]
        [Display(Name = "MaterialInfoCode")]
        public string Code { get; set; }

        [Required]
        [Display(Name = "MaterialInfoName")]
        public string Name { get; set; }

        [Required]
        [Display(Name = "MaterialInfoModel")]
        public string Model { get; set; }

        [Required]
        [Display(Name = "MaterialInfoUnit")]
        public string Unit { get; set; }

        /// <summary>
        /// Price is kept as free text and is not required.
        /// </summary>
        [Display(Name = "MaterialInfoPrice")]
        public string Price { get; set; }

        [Required]
        [SelectItems(nameof(CreateModalModel.SupplierList))]
        [Display(Name = "MaterialInfoSupplierId")]
        public Guid SupplierId { get; set; }

        [Required]
        [SelectItems(nameof(CreateModalModel.ManufacturerList))]
        [Display(Name = "MaterialInfoManufacturerId")]
        public Guid ManufacturerId { get; set; }


        /// <summary>
        /// AlarmCount and CheckNoticeCount are doubles, so fractional amounts such as 2.5 are
        /// accepted.
        /// </summary>
        [Required]
        [Display(Name = "MaterialInfoAlarmCount")]
        public double AlarmCount { get; set; }

        [Required]
        [Display(Name = "MaterialInfoCheckNoticeCount")]
        public double CheckNoticeCount { get; set; }

        [Display(Name = "MaterialInfoRemark")]
        public string Remark { get; set; }
    }
}
