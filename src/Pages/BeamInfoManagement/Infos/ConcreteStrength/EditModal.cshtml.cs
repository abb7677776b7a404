/*
 * Backs the modal that edits one concrete strength record chosen by Id. The GET handler loads the
 * record through the app service and maps it into ViewModel to prefill the form. The POST handler
 * maps the edited ViewModel back to a DTO and updates the same Id.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConcreteStrength.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConcreteStrength
{
    public class EditModalModel : BeamInfoManagementPageModel
    {
        private readonly IConcreteStrengthAppService _service;

        /// <summary>
        /// SupportsGet lets the GET request fill Id. HiddenInput renders it as a hidden field, so
        /// the later POST sends the same Id back to UpdateAsync.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditConcreteStrengthViewModel ViewModel { get; set; }

        public EditModalModel(
            IConcreteStrengthAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<ConcreteStrengthDto, CreateEditConcreteStrengthViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var model = ObjectMapper.Map<CreateEditConcreteStrengthViewModel, CreateUpdateConcreteStrengthDto>(ViewModel);
            // Completes before the 204 is returned, so a failed update surfaces as an exception,
            // not as an empty success.
            await _service.UpdateAsync(Id, model);
            return NoContent();
        }
    }
}
