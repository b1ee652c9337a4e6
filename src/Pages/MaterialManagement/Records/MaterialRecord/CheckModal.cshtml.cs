/*
 * Backs the modal for checking a material record. GET reads the record by Id and fills both an
 * editable check form and a read-only detail view from the same DTO. POST maps only the check form
 * and sends it to CheckAsync with that Id. Id binds on both GET and POST and is rendered hidden,
 * so it carries over between the two requests.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.MaterialManagement.Records;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.MaterialManagement.Enums;
using Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialRecord.ViewModels;

namespace Zalvotia.Ics.MaterialManagement.Web.Pages.MaterialManagement.Records.MaterialRecord
{
    public class CheckModalModel : MaterialManagementPageModel
    {
        private readonly IMaterialRecordAppService _service;
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CheckMaterialRecordViewModel ViewModel { get; set; }

        /// <summary>
        /// This property is not bound, so it is filled only on GET for display and stays null
        /// during POST.
        /// </summary>
        public DetailMaterialRecordViewModel DetailViewModel { get; set; }

        public CheckModalModel(IMaterialRecordAppService service)
        {
             _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<MaterialRecordDto, CheckMaterialRecordViewModel>(dto);
            DetailViewModel = ObjectMapper.Map<MaterialRecordDto, DetailMaterialRecordViewModel>(dto);
            // A record that is still UnChecked gets the current time to the minute as its default
            // check time. An already checked record keeps its stored CheckedTime.
            if (ViewModel.CheckedState == MaterialRecordCheckedState.UnChecked)
            {
                var now = DateTime.Now;
                ViewModel.CheckedTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
            }

        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CheckMaterialRecordViewModel, CheckMaterialRecordDto>(ViewModel);
            await _service.CheckAsync(Id, dto);
            // Answers 204 with no body.
            return NoContent();
        }
    }
}
