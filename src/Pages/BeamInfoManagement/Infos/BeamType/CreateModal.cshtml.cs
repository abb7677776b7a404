/*
 * Backs the create-beam-type modal: the posted form binds into ViewModel, which is mapped to a
 * CreateUpdateBeamTypeDto and handed to the injected application service to create the record.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.BeamType.ViewModels;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.BeamType;

public class CreateModalModel : BeamInfoManagementPageModel
{
    [BindProperty]
    public CreateEditBeamTypeViewModel ViewModel { get; set; }

    private readonly IBeamTypeAppService _service;

    public CreateModalModel(IBeamTypeAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditBeamTypeViewModel, CreateUpdateBeamTypeDto>(ViewModel);
        await _service.CreateAsync(dto);
        // An empty 204 response reports success; no page is rendered back after the create.
        return NoContent();
    }
}
