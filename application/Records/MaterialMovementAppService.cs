using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Volo.Abp.Application.Services;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.MaterialManagement.Records;

/// <summary>
/// Gets, creates and updates one kind of record, moving its material's current count by the
/// record's Count times Direction; an update applies the difference between the new and the old
/// Count.
/// </summary>
public abstract class MaterialMovementAppService<TEntity, TEntityDto, TCreateInput, TUpdateInput> : ApplicationService
    where TEntity : MaterialMovement
{
    protected MaterialManagementDbContext DbContext { get; }
    protected IObjectMapper ObjectMapper { get; }

    /// <summary>
    /// 1 for a record that adds to the stock, -1 for one that takes from it.
    /// </summary>
    protected virtual int Direction => 1;

    protected MaterialMovementAppService(MaterialManagementDbContext dbContext, IObjectMapper objectMapper)
    {
        DbContext = dbContext;
        ObjectMapper = objectMapper;
    }

    public virtual async Task<TEntityDto> GetAsync(Guid id)
    {
        return ObjectMapper.Map<TEntity, TEntityDto>(await DbContext.Set<TEntity>().SingleAsync(e => e.Id == id));
    }

    public virtual async Task<TEntityDto> CreateAsync(TCreateInput input)
    {
        var entity = ObjectMapper.Map<TCreateInput, TEntity>(input);
        entity.Id = Guid.NewGuid();
        DbContext.Add(entity);
        return await MoveAndSaveAsync(entity, 0);
    }

    public virtual async Task<TEntityDto> UpdateAsync(Guid id, TUpdateInput input)
    {
        var entity = await DbContext.Set<TEntity>().SingleAsync(e => e.Id == id);
        var oldCount = entity.Count;
        ObjectMapper.Map(input, entity);
        return await MoveAndSaveAsync(entity, oldCount);
    }

    private async Task<TEntityDto> MoveAndSaveAsync(TEntity entity, double oldCount)
    {
        var material = await DbContext.MaterialInfos.SingleAsync(m => m.Id == entity.MaterialId);
        material.CurrentCount += Direction * (entity.Count - oldCount);
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<TEntity, TEntityDto>(entity);
    }
}
