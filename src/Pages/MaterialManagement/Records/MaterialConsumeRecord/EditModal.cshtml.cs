/*
 * Backs a modal that edits an existing material consume record. GET loads the record by Id, keeps
 * its MaterialId for the page and maps it into the edit view model. POST maps the posted view
 * model to an update DTO and sends it with the same Id.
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
    public class EditModalModel : MaterialManagementPageModel
    {
        private readonly IMaterialConsumeRecordAppService _service;

        /// <summary>
        /// Id binds from the query on GET and from the hidden input on POST, so the record key
        /// survives the round trip.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Not bound, so it is filled only during GET and stays Guid.Empty on POST.
        /// </summary>
        public Guid MaterialId { get; set; }

        [BindProperty]
        public EditMaterialConsumeRecordViewModel ViewModel { get; set; }

        public EditModalModel(IMaterialConsumeRecordAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var materialConsumeRecordDto = await _service.GetAsync(Id);
            MaterialId = materialConsumeRecordDto.MaterialId;
            ViewModel = ObjectMapper.Map<MaterialConsumeRecordDto, EditMaterialConsumeRecordViewModel>(materialConsumeRecordDto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditMaterialConsumeRecordViewModel, UpdateMaterialConsumeRecordDto>(ViewModel);
            // The record to update is chosen by Id, not by any value inside the view model.
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
