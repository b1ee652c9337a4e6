/*
 * Shapes of a stocktaking as returned, and as sent to create or edit one.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

/// <summary>
/// A stored stocktaking: the count before and after it, and their difference as Count.
/// </summary>
public class MaterialInventoryDetailDto : EntityDto<Guid>
{
    public Guid MaterialId { get; set; }
    public DateTime RecordTime { get; set; }
    public string Agent { get; set; }
    public double BeforeCount { get; set; }
    public double AfterCount { get; set; }
    public double Count { get; set; }
    public string Remark { get; set; }
}

public class CreateMaterialInventoryDetailDto
{
    public Guid MaterialId { get; set; }
    public DateTime RecordTime { get; set; }
    public string Agent { get; set; }
    public double BeforeCount { get; set; }
    public double AfterCount { get; set; }
    /// <summary>
    /// Ignored on create and update: the application mapping replaces it with AfterCount minus
    /// BeforeCount, so 10 before and 12 after store 2.
    /// </summary>
    public double Count { get; set; }
    public string Remark { get; set; }
}

/// <summary>
/// This DTO has no MaterialId, so an edit keeps the stocktaking's material.
/// </summary>
public class UpdateMaterialInventoryDetailDto
{
    public DateTime RecordTime { get; set; }
    public string Agent { get; set; }
    public double BeforeCount { get; set; }
    public double AfterCount { get; set; }
    public double Count { get; set; }
    public string Remark { get; set; }
}
