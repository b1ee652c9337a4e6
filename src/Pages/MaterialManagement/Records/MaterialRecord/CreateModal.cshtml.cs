/*
 * Backs the modal that adds a material record for one material. GET pre-fills the material id, the
 * current time to the minute and the current user as agent. POST maps the bound view model to
 * CreateMaterialRecordDto and passes it to the record service.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.MaterialManagement.Records;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialRecord.ViewModels;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialRecord
{
    public class CreateModalModel : MaterialManagementPageModel
    {
        private readonly IMaterialRecordAppService _service;

        [BindProperty]
        public CreateMaterialRecordViewModel ViewModel { get; set; }

        public CreateModalModel(IMaterialRecordAppService service)
        {
             _service = service;
        }

        public virtual async Task OnGetAsync(Guid materialId)
        {
            var now = DateTime.Now;
            // Seconds are dropped from RecordTime, so 09:05:41 becomes 09:05:00. Agent tries
            // UserName, then Name, then an empty string, so it is never null when the form
            // renders.
            ViewModel = new CreateMaterialRecordViewModel() { MaterialId = materialId, RecordTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0), Agent = CurrentUser.UserName ?? CurrentUser.Name ?? "" };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateMaterialRecordViewModel, CreateMaterialRecordDto>(ViewModel);
            await _service.CreateAsync(dto);
            // Answers 204 with no body.
            return NoContent();
        }
    }
}
