/*
 * Creates a design unit from the modal form. On POST, the bound ViewModel is mapped to
 * CreateUpdateDesignUnitDto and passed to IDesignUnitAppService.CreateAsync.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.DesignUnit.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.DesignUnit
{
    public class CreateModalModel : BeamInfoManagementPageModel
    {
        private readonly IDesignUnitAppService _service;

        [BindProperty]
        public CreateEditDesignUnitViewModel ViewModel { get; set; }

        public CreateModalModel(
            IDesignUnitAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var model = ObjectMapper.Map<CreateEditDesignUnitViewModel, CreateUpdateDesignUnitDto>(ViewModel);
            await _service.CreateAsync(model);
            // Returns 204 with no body once creation completes; a failure in mapping or
            // CreateAsync throws instead.
            return NoContent();
        }
    }
}
