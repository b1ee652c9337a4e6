/*
 * AutoMapper maps between the stored entities and the application DTOs, copying members with
 * matching names. The app services reach them through the injected object mapper.
 */
using AutoMapper;
using Zalvotia.Ics.MaterialManagement.Infos;
using Zalvotia.Ics.MaterialManagement.Infos.Dtos;
using Zalvotia.Ics.MaterialManagement.Records;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;

namespace Zalvotia.Ics.MaterialManagement;

public class MaterialManagementApplicationAutoMapperProfile : Profile
{
    public MaterialManagementApplicationAutoMapperProfile()
    {
        // SupplierName and ManufacturerName have no source member here, so the mapped DTO leaves
        // them null until GetDtosAsync fills them.
        CreateMap<MaterialInfo, MaterialInfoDto>();
        CreateMap<CreateMaterialInfoDto, MaterialInfo>();
        CreateMap<UpdateMaterialInfoDto, MaterialInfo>();
        CreateMap<MaterialSupplier, MaterialSupplierDto>();
        CreateMap<MaterialManufacturer, MaterialManufacturerDto>();

        CreateMap<MaterialRecord, MaterialRecordDto>();
        CreateMap<CreateMaterialRecordDto, MaterialRecord>();
        CreateMap<UpdateMaterialRecordDto, MaterialRecord>();
        CreateMap<CheckMaterialRecordDto, MaterialRecord>();

        CreateMap<MaterialConsumeRecord, MaterialConsumeRecordDto>();
        CreateMap<CreateMaterialConsumeRecordDto, MaterialConsumeRecord>();
        CreateMap<UpdateMaterialConsumeRecordDto, MaterialConsumeRecord>();

        // A stocktaking stores the difference between its after and before counts as its Count.
        CreateMap<MaterialInventoryDetail, MaterialInventoryDetailDto>();
        // Any Count sent in the DTO is overwritten: a before count of 10 and an after count of 7
        // give a Count of -3.
        CreateMap<CreateMaterialInventoryDetailDto, MaterialInventoryDetail>()
            .ForMember(d => d.Count, o => o.MapFrom(s => s.AfterCount - s.BeforeCount));
        CreateMap<UpdateMaterialInventoryDetailDto, MaterialInventoryDetail>()
            .ForMember(d => d.Count, o => o.MapFrom(s => s.AfterCount - s.BeforeCount));
    }
}
