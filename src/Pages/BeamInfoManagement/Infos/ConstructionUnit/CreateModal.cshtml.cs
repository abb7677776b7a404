/*
 * Creates a construction unit from the modal form. On POST, ViewModel is bound from the form,
 * mapped to CreateUpdateConstructionUnitDto by the inherited ObjectMapper and sent to
 * IConstructionUnitAppService.CreateAsync.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConstructionUnit.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConstructionUnit
{
    public class CreateModalModel : BeamInfoManagementPageModel
    {
        private readonly IConstructionUnitAppService _service;

        [BindProperty]
        public CreateEditConstructionUnitViewModel ViewModel { get; set; }

        public CreateModalModel(
            IConstructionUnitAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var model = ObjectMapper.Map<CreateEditConstructionUnitViewModel, CreateUpdateConstructionUnitDto>(ViewModel);
            await _service.CreateAsync(model);
            // An empty 204 is returned only after CreateAsync has completed; any exception it
            // throws propagates instead.
            return NoContent();
        }
    }
}
