using System;
using Zalvotia.Ics.MaterialManagement.Enums;

namespace Zalvotia.Ics.MaterialManagement.Records;

/// <summary>
/// What the records that move a material's current count by their Count have in common.
/// </summary>
public abstract class MaterialMovement
{
    public Guid Id { get; set; }
    public Guid MaterialId { get; set; }
    public double Count { get; set; }
    public DateTime RecordTime { get; set; }
    public string Agent { get; set; }
    public string Remark { get; set; }
}

/// <summary>
/// An addition to the stock, checked afterwards.
/// </summary>
public class MaterialRecord : MaterialMovement
{
    public MaterialRecordCheckedState CheckedState { get; set; }
    public DateTime? CheckedTime { get; set; }
    public string CheckedContent { get; set; }
}

public class MaterialConsumeRecord : MaterialMovement
{
}

/// <summary>
/// A stocktaking; its Count is AfterCount - BeforeCount.
/// </summary>
public class MaterialInventoryDetail : MaterialMovement
{
    public double BeforeCount { get; set; }
    public double AfterCount { get; set; }
}
