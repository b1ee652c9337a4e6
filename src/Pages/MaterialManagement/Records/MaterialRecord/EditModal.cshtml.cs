/*
 * Backs the modal that edits an existing material record. GET loads the record by Id into the edit
 * form, and POST maps the form to UpdateMaterialRecordDto and calls UpdateAsync with the same Id.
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
    public class EditModalModel : MaterialManagementPageModel
    {
        private readonly IMaterialRecordAppService _service;
        /// <summary>
        /// Binds on GET as well, so the id in the query loads the record. It is rendered hidden so
        /// that the post updates the same record.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// This property is not bound. It is set only on GET for the page to show and stays
        /// Guid.Empty during POST.
        /// </summary>
        public Guid MaterialId { get; set; }
        [BindProperty]
        public EditMaterialRecordViewModel ViewModel { get; set; }

        public EditModalModel(IMaterialRecordAppService service)
        {
             _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            MaterialId = dto.MaterialId;
            // The edit view model has no material field, so the record's material cannot be
            // changed here.
            ViewModel = ObjectMapper.Map<MaterialRecordDto, EditMaterialRecordViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditMaterialRecordViewModel, UpdateMaterialRecordDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
