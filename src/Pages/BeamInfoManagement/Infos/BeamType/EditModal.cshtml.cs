/*
 * Backs the edit-beam-type modal in two steps: GET loads the record by Id and maps it into
 * ViewModel to prefill the form, then POST maps the edited ViewModel back to a DTO and updates
 * that same record.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;
using System;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.BeamType.ViewModels;
using System.Threading.Tasks;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.BeamType;

public class EditModalModel : BeamInfoManagementPageModel
{
    /// <summary>
    /// Id binds from the request on GET and is written into the form as a hidden field, so the
    /// later POST still carries the Id of the record to update.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditBeamTypeViewModel ViewModel { get; set; }

    private readonly IBeamTypeAppService _service;

    public EditModalModel(IBeamTypeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<BeamTypeDto, CreateEditBeamTypeViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditBeamTypeViewModel, CreateUpdateBeamTypeDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
