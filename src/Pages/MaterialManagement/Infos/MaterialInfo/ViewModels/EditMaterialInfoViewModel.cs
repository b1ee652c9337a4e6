/*
 * Form model for editing a material, filled by model binding from the posted form and validated
 * through its data annotations. Code, Name, Model and Unit are required, while Price and Remark
 * may be left empty. SupplierId and ManufacturerId are shown as dropdowns. Their SelectItems
 * attributes name the SupplierList and ManufacturerList properties that the page hosting the form
 * must provide.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Infos.MaterialInfo.ViewModels
{
    /// <summary>
    /// Required on a string rejects null, empty and whitespace-only values by default, so the four
    /// required text fields cannot be saved blank.
    /// </summary>
    public class EditMaterialInfoViewModel
    {
        /// <summary>
        /// 物资编码
        /// </summary>           
        [Required]
        [Display(Name = "MaterialInfoCode")]
        public string Code { get; set; }

		/// <summary>
		/// 名称
		/// </summary>           
		[Required]
        [Display(Name = "MaterialInfoName")]
        public string Name { get; set; }

		/// <summary>
		/// 型号
		/// </summary>           
		[Required]
        [Display(Name = "MaterialInfoModel")]
        public string Model { get; set; }

		/// <summary>
		/// 单位
		/// </summary>           
		[Required]
        [Display(Name = "MaterialInfoUnit")]
        public string Unit { get; set; }

		/// <summary>
		/// 单价
		/// </summary>           
		[Display(Name = "MaterialInfoPrice")]
        public string? Price { get; set; }

		/// <summary>
		/// 供应商
		/// </summary>           
		[Required]
		[SelectItems("SupplierList")]
        [Display(Name = "MaterialInfoSupplierId")]
        public Guid SupplierId { get; set; }

		/// <summary>
		/// 厂家
		/// </summary>           
		[Required]
		[SelectItems("ManufacturerList")]
        [Display(Name = "MaterialInfoManufacturerId")]
        public Guid ManufacturerId { get; set; }

		/// <summary>
		/// 报警数量
		/// </summary>           
		[Required]
        [Display(Name = "MaterialInfoAlarmCount")]
        public double AlarmCount { get; set; }


		/// <summary>
		/// 盘点提示数量
		/// </summary>           
		[Required]
        [Display(Name = "MaterialInfoCheckNoticeCount")]
        public double CheckNoticeCount { get; set; }

		/// <summary>
		/// 备注
		/// </summary>           
		[Display(Name = "MaterialInfoRemark")]
        public string? Remark { get; set; }
        


    }
}
