using System;
using Zalvotia.Ics.MaterialManagement.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

/// <summary>
/// A stored material record (an addition to the stock) with its material's code and name and its
/// check.
/// </summary>
public class MaterialRecordDto : EntityDto<Guid>
{
    public Guid MaterialId { get; set; }
    public string MaterialCode { get; set; }
    public string MaterialName { get; set; }
    public double Count { get; set; }
    public DateTime RecordTime { get; set; }
    public string Agent { get; set; }
    public string Remark { get; set; }
    public MaterialRecordCheckedState CheckedState { get; set; }
    public DateTime? CheckedTime { get; set; }
    public string CheckedContent { get; set; }
}

public class CreateMaterialRecordDto
{
    public Guid MaterialId { get; set; }
    public double Count { get; set; }
    public DateTime RecordTime { get; set; }
    public string Agent { get; set; }
    public string Remark { get; set; }
}

public class UpdateMaterialRecordDto
{
    public double Count { get; set; }
    public DateTime RecordTime { get; set; }
    public string Agent { get; set; }
    public string Remark { get; set; }
}

public class CheckMaterialRecordDto
{
    public MaterialRecordCheckedState CheckedState { get; set; }
    public DateTime CheckedTime { get; set; }
    public string CheckedContent { get; set; }
}

/// <summary>
/// The records list filter; every field is optional, and an empty one does not narrow the list.
/// </summary>
public class MaterialRecordFilterDto
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string Model { get; set; }
    public Guid? MaterialId { get; set; }
    public Guid? SupplierId { get; set; }
    public Guid? ManufacturerId { get; set; }
    public MaterialRecordCheckedState? CheckedState { get; set; }
}
