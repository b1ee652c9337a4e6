/*
 * Backs the modal that creates an inventory-detail record for one material. GET loads the material
 * to pre-fill the form, and POST maps the bound form to CreateMaterialInventoryDetailDto and
 * passes it to the inventory-detail service.
 */
using Zalvotia.Ics.MaterialManagement.Infos;
using Zalvotia.Ics.MaterialManagement.Infos.Dtos;
using Zalvotia.Ics.MaterialManagement.Records;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialInventoryDetail.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialInventoryDetail
{
    public class CreateModalModel : MaterialManagementPageModel
    {
        private readonly IMaterialInventoryDetailAppService _service;

        private readonly IMaterialInfoAppService _infoService;
        [BindProperty]
        public CreateMaterialInventoryDetailViewModel ViewModel { get; set; }

        public CreateModalModel(IMaterialInventoryDetailAppService service, IMaterialInfoAppService infoService)
        {
            _service = service;
            _infoService = infoService;
        }

        public virtual async Task OnGetAsync(Guid materialId)
        {
            // The material is loaded only to read CurrentCount for the pre-filled counts.
            var material = await _infoService.GetAsync(materialId);
            var now = DateTime.Now;
            // BeforeCount and AfterCount both start at the current stock and Count starts at 0.
            // RecordTime is server local time with the seconds dropped, so 14:37:52 becomes
            // 14:37:00. Agent falls back from UserName to Name to an empty string.
            ViewModel = new CreateMaterialInventoryDetailViewModel() { MaterialId = materialId, RecordTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0), Agent = CurrentUser.UserName ?? CurrentUser.Name ?? "" ,BeforeCount = material.CurrentCount ,AfterCount = material.CurrentCount ,Count = 0};
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateMaterialInventoryDetailViewModel, CreateMaterialInventoryDetailDto>(ViewModel);
            await _service.CreateAsync(dto);
            // Answers 204 with no body instead of rendering the page again.
            return NoContent();
        }
    }
}
