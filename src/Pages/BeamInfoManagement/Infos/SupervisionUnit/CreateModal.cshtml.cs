/*
 * Creates a supervision unit from the modal form. On POST, ViewModel is bound from the form,
 * mapped by the inherited ObjectMapper to CreateUpdateSupervisionUnitDto and sent to
 * ISupervisionUnitAppService.CreateAsync.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.SupervisionUnit.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.SupervisionUnit
{
    public class CreateModalModel : BeamInfoManagementPageModel
    {
        private readonly ISupervisionUnitAppService _service;

        [BindProperty]
        public CreateEditSupervisionUnitViewModel ViewModel { get; set; }

        public CreateModalModel(
            ISupervisionUnitAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var model = ObjectMapper.Map<CreateEditSupervisionUnitViewModel, CreateUpdateSupervisionUnitDto>(ViewModel);
            await _service.CreateAsync(model);
            // The 204 with no body is reached only after CreateAsync completes; failures surface
            // as exceptions.
            return NoContent();
        }
    }
}
