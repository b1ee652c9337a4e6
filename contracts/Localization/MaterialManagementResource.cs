namespace Zalvotia.Ics.MaterialManagement.Localization;

/// <summary>
/// The module's localization resource; its texts are in MaterialManagement/en.json.
/// </summary>
public class MaterialManagementResource
{
}
