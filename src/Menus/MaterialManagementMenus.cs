/*
 * Holds the names of the material management menu items. Each name is Prefix, a dot and the page
 * name, so MaterialInfo becomes "MaterialManagement.MaterialInfo".
 */
namespace Zalvotia.Ics.MaterialManagement.Web.Menus;

public class MaterialManagementMenus
{
    /// <summary>
    /// Every name below is built from this constant, so changing Prefix renames all of them. Const
    /// values are compiled into the assemblies that use them, so those assemblies need rebuilding.
    /// </summary>
    public const string Prefix = "MaterialManagement";
    public const string MaterialSupplier = Prefix + ".MaterialSupplier";
    public const string MaterialManufacturer = Prefix + ".MaterialManufacturer";
    public const string MaterialInfo = Prefix + ".MaterialInfo";
    public const string MaterialRecord = Prefix + ".MaterialRecord";
    public const string MaterialRecordCheck = Prefix + ".MaterialRecordCheck";
    public const string MaterialRecordClose = Prefix + ".MaterialRecordClose";
    public const string MaterialQuery = Prefix + ".MaterialQuery";
    public const string MaterialConsumeRecord = Prefix + ".MaterialConsumeRecord";
    public const string MaterialCountAlarmRecord = Prefix + ".MaterialCountAlarmRecord";
    public const string MaterialInventoryDetail = Prefix + ".MaterialInventoryDetail";
}
