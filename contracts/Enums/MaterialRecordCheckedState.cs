namespace Zalvotia.Ics.MaterialManagement.Enums;

/// <summary>
/// Whether a material record has been checked.
/// </summary>
public enum MaterialRecordCheckedState
{
    UnChecked,
    Checked
}
