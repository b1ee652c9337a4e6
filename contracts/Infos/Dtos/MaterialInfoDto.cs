/*
 * Shapes of a material as the app service returns it and as a client sends it to create or edit
 * one.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Infos.Dtos;

/// <summary>
/// A stored material with its supplier's and manufacturer's names and its current count.
/// </summary>
public class MaterialInfoDto : EntityDto<Guid>
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string Model { get; set; }
    public string Unit { get; set; }
    public string Price { get; set; }
    public Guid SupplierId { get; set; }
    /// <summary>
    /// This is not a stored column. GetDtosAsync looks it up from the supplier's id, and it stays
    /// null when that id matches no supplier.
    /// </summary>
    public string SupplierName { get; set; }
    public Guid ManufacturerId { get; set; }
    public string ManufacturerName { get; set; }
    public double AlarmCount { get; set; }
    public double CheckNoticeCount { get; set; }
    public string Remark { get; set; }
    public double CurrentCount { get; set; }
}

/// <summary>
/// This DTO has no Id and no CurrentCount, so a client can set neither: the service assigns the Id,
/// and the count starts at 0.
/// </summary>
public class CreateMaterialInfoDto
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string Model { get; set; }
    public string Unit { get; set; }
    public string Price { get; set; }
    public Guid SupplierId { get; set; }
    public Guid ManufacturerId { get; set; }
    public double AlarmCount { get; set; }
    public double CheckNoticeCount { get; set; }
    public string Remark { get; set; }
}

public class UpdateMaterialInfoDto : CreateMaterialInfoDto
{
}
