/*
 * Returned shapes of a supplier and of a manufacturer, each listed whole by its app service.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Infos.Dtos;

public class MaterialSupplierDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public string Remark { get; set; }
}

public class MaterialManufacturerDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public string Remark { get; set; }
}
