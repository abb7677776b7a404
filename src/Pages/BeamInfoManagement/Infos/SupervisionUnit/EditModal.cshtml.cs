/*
 * Edits one supervision unit chosen by Id. The GET handler loads the record through the app
 * service and maps it into ViewModel to prefill the form. The POST handler maps the edited
 * ViewModel back to a DTO and updates the same Id.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.SupervisionUnit.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.SupervisionUnit
{
    public class EditModalModel : BeamInfoManagementPageModel
    {
        private readonly ISupervisionUnitAppService _service;

        /// <summary>
        /// Binding on GET fills Id from the request that opens the modal. HiddenInput renders it in
        /// the form, so the POST returns that Id to UpdateAsync.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditSupervisionUnitViewModel ViewModel { get; set; }

        public EditModalModel(
            ISupervisionUnitAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<SupervisionUnitDto, CreateEditSupervisionUnitViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var model = ObjectMapper.Map<CreateEditSupervisionUnitViewModel, CreateUpdateSupervisionUnitDto>(ViewModel);
            // Awaited before the 204 is returned, so an update failure is not reported as success.
            await _service.UpdateAsync(Id, model);
            return NoContent();
        }
    }
}
