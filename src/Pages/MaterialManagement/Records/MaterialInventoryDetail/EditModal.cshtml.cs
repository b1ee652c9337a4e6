/*
 * Backs a modal that edits a material inventory detail record. GET fetches the detail by Id and
 * maps it to the edit view model, and POST maps the posted view model to an update DTO and saves
 * it under the same Id.
 */
using Zalvotia.Ics.MaterialManagement.Records;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialInventoryDetail.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialInventoryDetail
{
    public class EditModalModel : MaterialManagementPageModel
    {
        private readonly IMaterialInventoryDetailAppService _service;

        /// <summary>
        /// Bound on both GET and POST. The hidden input carries the key back, so OnPostAsync
        /// updates the same record the form was loaded from.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditMaterialInventoryDetailViewModel ViewModel { get; set; }

        public EditModalModel(IMaterialInventoryDetailAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var materialInventoryDetailDto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<MaterialInventoryDetailDto, EditMaterialInventoryDetailViewModel>(materialInventoryDetailDto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditMaterialInventoryDetailViewModel, UpdateMaterialInventoryDetailDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            // Returns 204 with no body after the update; any exception from UpdateAsync propagates
            // instead.
            return NoContent();
        }
    }
}
