/*
 * Read-only model for the material detail widget, filled by mapping a MaterialInfoDto. Each
 * Display name is the same string the edit model uses for that field, so the two forms have
 * matching labels. Supplier and manufacturer appear here as nullable names, where the edit model
 * holds required ids. Among the numbered fields only AlarmCount and CheckNoticeCount carry
 * Required. The view only reads these values, so the attributes are not checked here as they would
 * be on a posted form.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Infos.MaterialInfo.ViewModels
{
    /// <summary>
    /// The object mapper fills these properties from the DTO, so renaming or adding a property also
    /// needs a matching change in the mapping configuration.
    /// </summary>
    public class DetailMaterialInfoViewModel
    {

        /// <summary>
        /// 物资编码
        /// </summary>           
        [Display(Name = "MaterialInfoCode")]
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>           
        [Display(Name = "MaterialInfoName")]
        public string Name { get; set; }

        /// <summary>
        /// 型号
        /// </summary>           
        [Display(Name = "MaterialInfoModel")]
        public string Model { get; set; }

        /// <summary>
        /// 单位
        /// </summary>           
        [Display(Name = "MaterialInfoUnit")]
        public string Unit { get; set; }

        /// <summary>
        /// 单价
        /// </summary>           
        [Display(Name = "MaterialInfoPrice")]
        public string Price { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>           
        [Display(Name = "MaterialInfoSupplierId")]
        public string? SupplierName { get; set; }

        /// <summary>
        /// 厂家
        /// </summary>           
        [Display(Name = "MaterialInfoManufacturerId")]
        public string? ManufacturerName { get; set; }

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
