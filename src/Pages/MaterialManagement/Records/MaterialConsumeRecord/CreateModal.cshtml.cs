/*
 * Backs a modal that creates a material consume record. GET prefills the view model for the given
 * material, and POST maps the bound view model to a create DTO and passes it to the application
 * service.
 */
using Zalvotia.Ics.MaterialManagement.Records;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialConsumeRecord.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialConsumeRecord
{
    public class CreateModalModel : MaterialManagementPageModel
    {
        private readonly IMaterialConsumeRecordAppService _service;

        [BindProperty]
        public CreateMaterialConsumeRecordViewModel ViewModel { get; set; }

        public CreateModalModel(IMaterialConsumeRecordAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync(Guid materialId)
        {
            var now = DateTime.Now;
            ViewModel = new CreateMaterialConsumeRecordViewModel
            {
                MaterialId = materialId,
                RecordTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0),
                Agent = CurrentUser.UserName ?? CurrentUser.Name ?? ""
            };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateMaterialConsumeRecordViewModel, CreateMaterialConsumeRecordDto>(ViewModel);
            await _service.CreateAsync(dto);
            // Returns 204 with no body once creation completes; an exception from CreateAsync
            // skips this.
            return NoContent();
        }
    }
}
