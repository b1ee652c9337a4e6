/*
 * Contracts of the three movement services. All three read, create and edit entries by id, and
 * only stock records add a check step and a filtered list.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.MaterialManagement.Records;

public interface IMaterialRecordAppService : IApplicationService
{
    Task<MaterialRecordDto> GetAsync(Guid id);

    Task<MaterialRecordDto> CreateAsync(CreateMaterialRecordDto input);

    Task<MaterialRecordDto> UpdateAsync(Guid id, UpdateMaterialRecordDto input);

    /// <summary>
    /// Stores the check of a record; it moves no count.
    /// </summary>
    Task<MaterialRecordDto> CheckAsync(Guid id, CheckMaterialRecordDto input);

    /// <summary>
    /// The records that the filter lets through, newest first.
    /// </summary>
    Task<ListResultDto<MaterialRecordDto>> GetListAsync(MaterialRecordFilterDto input);
}

public interface IMaterialConsumeRecordAppService : IApplicationService
{
    Task<MaterialConsumeRecordDto> GetAsync(Guid id);

    Task<MaterialConsumeRecordDto> CreateAsync(CreateMaterialConsumeRecordDto input);

    /// <summary>
    /// The update DTO has no Id or MaterialId, so only the id passed here picks the entry, and the
    /// DTO cannot move it to another material.
    /// </summary>
    Task<MaterialConsumeRecordDto> UpdateAsync(Guid id, UpdateMaterialConsumeRecordDto input);
}

/// <summary>
/// Stocktaking entries store AfterCount minus BeforeCount as Count, whatever Count the caller
/// sends.
/// </summary>
public interface IMaterialInventoryDetailAppService : IApplicationService
{
    Task<MaterialInventoryDetailDto> GetAsync(Guid id);

    Task<MaterialInventoryDetailDto> CreateAsync(CreateMaterialInventoryDetailDto input);

    Task<MaterialInventoryDetailDto> UpdateAsync(Guid id, UpdateMaterialInventoryDetailDto input);
}
