/*
 * Contracts of the material services that clients call. Materials can be read, created and edited,
 * while suppliers and manufacturers can only be listed.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.MaterialManagement.Infos.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.MaterialManagement.Infos;

public interface IMaterialInfoAppService : IApplicationService
{
    /// <summary>
    /// In MaterialInfoAppService an unknown id throws instead of giving null.
    /// </summary>
    Task<MaterialInfoDto> GetAsync(Guid id);

    Task<MaterialInfoDto> CreateAsync(CreateMaterialInfoDto input);

    /// <summary>
    /// Leaves the stored CurrentCount unchanged.
    /// </summary>
    Task<MaterialInfoDto> UpdateAsync(Guid id, UpdateMaterialInfoDto input);

    Task<ListResultDto<MaterialInfoDto>> GetAllListAsync();

    /// <summary>
    /// The names of all materials.
    /// </summary>
    Task<ListResultDto<string>> GetNameListAsync();
}

public interface IMaterialSupplierAppService : IApplicationService
{
    Task<ListResultDto<MaterialSupplierDto>> GetAllListAsync();
}

public interface IMaterialManufacturerAppService : IApplicationService
{
    Task<ListResultDto<MaterialManufacturerDto>> GetAllListAsync();
}
