/*
 * Shapes of a consumption as returned, and as sent to create or edit one.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

/// <summary>
/// A stored consumption, taken from the stock of its material.
/// </summary>
public class MaterialConsumeRecordDto : EntityDto<Guid>
{
    public Guid MaterialId { get; set; }
    public double Count { get; set; }
    public DateTime RecordTime { get; set; }
    public string Agent { get; set; }
    public string Remark { get; set; }
}

public class CreateMaterialConsumeRecordDto
{
    public Guid MaterialId { get; set; }
    public double Count { get; set; }
    public DateTime RecordTime { get; set; }
    public string Agent { get; set; }
    public string Remark { get; set; }
}

/// <summary>
/// This DTO has no MaterialId, so an edit can change the count, time, agent and remark but not
/// which material was consumed.
/// </summary>
public class UpdateMaterialConsumeRecordDto
{
    public double Count { get; set; }
    public DateTime RecordTime { get; set; }
    public string Agent { get; set; }
    public string Remark { get; set; }
}
