/*
 * App services for the three kinds of material movement: stock records, consumptions and
 * stocktakings. Get, create and update come from the shared MaterialMovementAppService base. The
 * record service also uses the base's DbContext and ObjectMapper for its check and its filtered
 * list. Consumptions differ from the other two only in the Direction they give the base.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.MaterialManagement.Records;

public class MaterialRecordAppService
    : MaterialMovementAppService<MaterialRecord, MaterialRecordDto, CreateMaterialRecordDto, UpdateMaterialRecordDto>,
        IMaterialRecordAppService
{
    public MaterialRecordAppService(MaterialManagementDbContext dbContext, IObjectMapper objectMapper)
        : base(dbContext, objectMapper)
    {
    }

    public virtual async Task<MaterialRecordDto> CheckAsync(Guid id, CheckMaterialRecordDto input)
    {
        // Maps the check onto the tracked record and saves it. SingleAsync throws for an unknown
        // id. Unlike the DTOs from GetListAsync, the returned DTO does not get the material's code
        // and name.
        var entity = await DbContext.MaterialRecords.SingleAsync(e => e.Id == id);
        ObjectMapper.Map(input, entity);
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<MaterialRecord, MaterialRecordDto>(entity);
    }

    public virtual async Task<ListResultDto<MaterialRecordDto>> GetListAsync(MaterialRecordFilterDto input)
    {
        // This is an inner join, so a record whose MaterialId matches no material never appears in
        // the list.
        var query = DbContext.MaterialRecords.Join(DbContext.MaterialInfos, record => record.MaterialId,
            material => material.Id, (record, material) => new { record, material });
        // Each filter that is given narrows the query further, so the filters combine with AND,
        // and a null or empty value skips its filter. Code and Model match any part of the value,
        // so code "A1" matches "XA12", while Name must match exactly.
        if (!string.IsNullOrEmpty(input.Code)) query = query.Where(x => x.material.Code.Contains(input.Code));
        if (!string.IsNullOrEmpty(input.Name)) query = query.Where(x => x.material.Name == input.Name);
        if (!string.IsNullOrEmpty(input.Model)) query = query.Where(x => x.material.Model.Contains(input.Model));
        if (input.MaterialId != null) query = query.Where(x => x.material.Id == input.MaterialId);
        if (input.SupplierId != null) query = query.Where(x => x.material.SupplierId == input.SupplierId);
        if (input.ManufacturerId != null) query = query.Where(x => x.material.ManufacturerId == input.ManufacturerId);
        if (input.CheckedState != null) query = query.Where(x => x.record.CheckedState == input.CheckedState);
        var rows = await query.OrderByDescending(x => x.record.RecordTime).ToListAsync();
        return new ListResultDto<MaterialRecordDto>(rows.Select(x =>
        {
            var dto = ObjectMapper.Map<MaterialRecord, MaterialRecordDto>(x.record);
            dto.MaterialCode = x.material.Code;
            dto.MaterialName = x.material.Name;
            return dto;
        }).ToList());
    }
}

public class MaterialConsumeRecordAppService
    : MaterialMovementAppService<MaterialConsumeRecord, MaterialConsumeRecordDto, CreateMaterialConsumeRecordDto,
            UpdateMaterialConsumeRecordDto>,
        IMaterialConsumeRecordAppService
{
    /// <summary>
    /// The value is -1 only here; the record and stocktaking services keep the base's value.
    /// </summary>
    protected override int Direction => -1;

    public MaterialConsumeRecordAppService(MaterialManagementDbContext dbContext, IObjectMapper objectMapper)
        : base(dbContext, objectMapper)
    {
    }
}

public class MaterialInventoryDetailAppService
    : MaterialMovementAppService<MaterialInventoryDetail, MaterialInventoryDetailDto, CreateMaterialInventoryDetailDto,
            UpdateMaterialInventoryDetailDto>,
        IMaterialInventoryDetailAppService
{
    public MaterialInventoryDetailAppService(MaterialManagementDbContext dbContext, IObjectMapper objectMapper)
        : base(dbContext, objectMapper)
    {
    }
}
