/*
 * Backs the modal that creates a concrete strength record. The posted form binds into ViewModel,
 * and OnPostAsync maps it with the inherited ObjectMapper to CreateUpdateConcreteStrengthDto and
 * passes it to the injected app service.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConcreteStrength.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConcreteStrength
{
    public class CreateModalModel : BeamInfoManagementPageModel
    {
        private readonly IConcreteStrengthAppService _service;

        [BindProperty]
        public CreateEditConcreteStrengthViewModel ViewModel { get; set; }

        public CreateModalModel(
            IConcreteStrengthAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var model = ObjectMapper.Map<CreateEditConcreteStrengthViewModel, CreateUpdateConcreteStrengthDto>(ViewModel);
            await _service.CreateAsync(model);
            // Answers with HTTP 204 and no body. An exception from the mapper or the service
            // propagates instead, so no 204 is sent.
            return NoContent();
        }
    }
}
