/*
 * AutoMapper maps used by the Razor pages. Stored DTOs fill the edit, check and detail forms, and
 * posted forms become the create, update and check DTOs sent to the app services.
 */
using AutoMapper;
using Zalvotia.Ics.MaterialManagement.Infos.Dtos;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Infos.MaterialInfo.ViewModels;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialConsumeRecord.ViewModels;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialInventoryDetail.ViewModels;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialRecord.ViewModels;

namespace Zalvotia.Ics.MaterialManagement.Web;

/// <summary>
/// The maps between the pages' view models and the application DTOs.
/// </summary>
public class MaterialManagementWebAutoMapperProfile : Profile
{
    public MaterialManagementWebAutoMapperProfile()
    {
        CreateMap<MaterialInfoDto, DetailMaterialInfoViewModel>();
        // Edit forms are filled from the DTO and mapped back to the update DTO, so a member must
        // exist on both to survive the round trip.
        CreateMap<MaterialInfoDto, EditMaterialInfoViewModel>();
        CreateMap<CreateMaterialInfoViewModel, CreateMaterialInfoDto>();
        CreateMap<EditMaterialInfoViewModel, UpdateMaterialInfoDto>();

        CreateMap<MaterialRecordDto, EditMaterialRecordViewModel>();
        CreateMap<MaterialRecordDto, CheckMaterialRecordViewModel>();
        CreateMap<MaterialRecordDto, DetailMaterialRecordViewModel>();
        CreateMap<CreateMaterialRecordViewModel, CreateMaterialRecordDto>();
        CreateMap<EditMaterialRecordViewModel, UpdateMaterialRecordDto>();
        CreateMap<CheckMaterialRecordViewModel, CheckMaterialRecordDto>();

        CreateMap<MaterialConsumeRecordDto, EditMaterialConsumeRecordViewModel>();
        CreateMap<CreateMaterialConsumeRecordViewModel, CreateMaterialConsumeRecordDto>();
        CreateMap<EditMaterialConsumeRecordViewModel, UpdateMaterialConsumeRecordDto>();

        CreateMap<MaterialInventoryDetailDto, EditMaterialInventoryDetailViewModel>();
        CreateMap<CreateMaterialInventoryDetailViewModel, CreateMaterialInventoryDetailDto>();
        // The edit form's Count reaches the update DTO but is then replaced by AfterCount minus
        // BeforeCount in the application mapping. A before count of 5 and an after count of 3
        // store -2, whatever Count was typed.
        CreateMap<EditMaterialInventoryDetailViewModel, UpdateMaterialInventoryDetailDto>();
    }
}
