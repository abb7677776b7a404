/*
 * Creates a project info record from the modal form. On POST, ViewModel is bound from the form,
 * mapped to CreateUpdateProjectInfoDto and handed to IProjectInfoAppService.CreateAsync.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ProjectInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ProjectInfo
{
    public class CreateModalModel : BeamInfoManagementPageModel
    {
        private readonly IProjectInfoAppService _service;

        [BindProperty]
        public CreateEditProjectInfoViewModel ViewModel { get; set; }

        public CreateModalModel(
            IProjectInfoAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var model = ObjectMapper.Map<CreateEditProjectInfoViewModel, CreateUpdateProjectInfoDto>(ViewModel);
            await _service.CreateAsync(model);
            // Sends 204 with no body after CreateAsync completes; an exception from it propagates
            // instead.
            return NoContent();
        }
    }
}
