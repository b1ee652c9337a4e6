/*
 * Serves materials over the shared DbContext and lists their suppliers and manufacturers, mapping
 * entities to DTOs with the injected object mapper. Every single-material read, create and update
 * ends in GetDtosAsync. That method attaches the supplier and manufacturer names, which the
 * mapping alone leaves empty. Suppliers and manufacturers are only listed, through a shared
 * generic base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Infos.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.MaterialManagement.Infos;

public class MaterialInfoAppService : ApplicationService, IMaterialInfoAppService
{
    private readonly MaterialManagementDbContext _dbContext;
    private readonly IObjectMapper _objectMapper;

    public MaterialInfoAppService(MaterialManagementDbContext dbContext, IObjectMapper objectMapper)
    {
        _dbContext = dbContext;
        _objectMapper = objectMapper;
    }

    public virtual async Task<MaterialInfoDto> GetAsync(Guid id)
    {
        // Single throws when no material has the id, so an unknown id ends in an exception rather
        // than a null result.
        return (await GetDtosAsync(id)).Single();
    }

    public virtual async Task<MaterialInfoDto> CreateAsync(CreateMaterialInfoDto input)
    {
        var entity = _objectMapper.Map<CreateMaterialInfoDto, MaterialInfo>(input);
        // The create DTO has no Id, so the mapped entity holds Guid.Empty until a fresh one is set
        // here, before Add.
        entity.Id = Guid.NewGuid();
        _dbContext.MaterialInfos.Add(entity);
        await _dbContext.SaveChangesAsync();
        // Reads the saved row back through GetAsync so that the returned DTO carries the supplier
        // and manufacturer names.
        return await GetAsync(entity.Id);
    }

    public virtual async Task<MaterialInfoDto> UpdateAsync(Guid id, UpdateMaterialInfoDto input)
    {
        // The DTO is mapped onto the tracked entity, so SaveChangesAsync writes only what changed.
        // SingleAsync throws when the id is unknown.
        _objectMapper.Map(input, await _dbContext.MaterialInfos.SingleAsync(m => m.Id == id));
        await _dbContext.SaveChangesAsync();
        return await GetAsync(id);
    }

    public virtual async Task<ListResultDto<MaterialInfoDto>> GetAllListAsync()
    {
        return new ListResultDto<MaterialInfoDto>(await GetDtosAsync(null));
    }

    public virtual async Task<ListResultDto<string>> GetNameListAsync()
    {
        // Distinct runs in the query, so two materials with the same name give that name once.
        return new ListResultDto<string>(await _dbContext.MaterialInfos.Select(m => m.Name).Distinct().ToListAsync());
    }

    // The materials, or the one with the given id, with their supplier's and manufacturer's names.
    private async Task<List<MaterialInfoDto>> GetDtosAsync(Guid? id)
    {
        // Loads every supplier and manufacturer as an id-to-name lookup, even when only one
        // material is wanted.
        var suppliers = await _dbContext.MaterialSuppliers.ToDictionaryAsync(s => s.Id, s => s.Name);
        var manufacturers = await _dbContext.MaterialManufacturers.ToDictionaryAsync(m => m.Id, m => m.Name);
        // A null id keeps the filter true for all rows; a given id narrows it to that one
        // material.
        var materials = await _dbContext.MaterialInfos.Where(m => id == null || m.Id == id).ToListAsync();
        return materials.Select(material =>
        {
            var dto = _objectMapper.Map<MaterialInfo, MaterialInfoDto>(material);
            // GetValueOrDefault leaves the name null when the material points to an id that no
            // supplier has, such as Guid.Empty.
            dto.SupplierName = suppliers.GetValueOrDefault(material.SupplierId);
            dto.ManufacturerName = manufacturers.GetValueOrDefault(material.ManufacturerId);
            return dto;
        }).ToList();
    }
}

/// <summary>
/// Lists all stored rows of one kind; no page here edits them.
/// </summary>
public abstract class AllListAppService<TEntity, TEntityDto> : ApplicationService
    where TEntity : class
{
    private readonly MaterialManagementDbContext _dbContext;
    private readonly IObjectMapper _objectMapper;

    protected AllListAppService(MaterialManagementDbContext dbContext, IObjectMapper objectMapper)
    {
        _dbContext = dbContext;
        _objectMapper = objectMapper;
    }

    public virtual async Task<ListResultDto<TEntityDto>> GetAllListAsync()
    {
        var entities = await _dbContext.Set<TEntity>().ToListAsync();
        return new ListResultDto<TEntityDto>(entities.Select(_objectMapper.Map<TEntity, TEntityDto>).ToList());
    }
}

public class MaterialSupplierAppService : AllListAppService<MaterialSupplier, MaterialSupplierDto>, IMaterialSupplierAppService
{
    public MaterialSupplierAppService(MaterialManagementDbContext dbContext, IObjectMapper objectMapper)
        : base(dbContext, objectMapper)
    {
    }
}

public class MaterialManufacturerAppService : AllListAppService<MaterialManufacturer, MaterialManufacturerDto>,
    IMaterialManufacturerAppService
{
    public MaterialManufacturerAppService(MaterialManagementDbContext dbContext, IObjectMapper objectMapper)
        : base(dbContext, objectMapper)
    {
    }
}
