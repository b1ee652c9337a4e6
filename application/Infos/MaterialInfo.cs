/*
 * Stored shapes of a material and of the supplier and manufacturer it points to by Id. The app
 * services map them to and from DTOs.
 */
using System;

namespace Zalvotia.Ics.MaterialManagement.Infos;

/// <summary>
/// A stock item; CurrentCount moves with its records, consumptions and stocktakings.
/// </summary>
public class MaterialInfo
{
    public Guid Id { get; set; }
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
    /// <summary>
    /// Neither the create DTO nor the update DTO carries CurrentCount. A new material therefore
    /// starts at 0, and editing a material leaves its count as it was.
    /// </summary>
    public double CurrentCount { get; set; }
}

public class MaterialSupplier
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}

public class MaterialManufacturer
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}
