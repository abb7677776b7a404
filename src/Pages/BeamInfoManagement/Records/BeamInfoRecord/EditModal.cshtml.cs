/*
 * Serves a modal form that edits one beam info record. A GET fills six dropdown option lists from
 * lookup services, each with a blank first option, then loads the record by Id and maps it into
 * ViewModel for the form. A POST maps the bound ViewModel to an update DTO and sends it to the
 * record service with the same Id, answering 204 No Content. Id carries over between the two
 * requests as a hidden field, while the option lists are filled only on GET.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Records.BeamInfoRecord.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Records.BeamInfoRecord;

public class EditModalModel : BeamInfoManagementPageModel
{
    /// <summary>
    /// Bound from the request on GET (SupportsGet) to pick the record to load, and on POST from the
    /// hidden input the form renders, so the update targets the same record that was shown.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }
    
    /// <summary>
    /// Option lists for the form's dropdowns; they are not bound and OnPostAsync does not fill
    /// them, so they stay null during a POST.
    /// </summary>
    public List<SelectListItem> BeamTypeList { get; set; }
    public List<SelectListItem> ConcreteStrengthList { get; set; }
    public List<SelectListItem> ConstructionUnitList { get; set; }
    public List<SelectListItem> DesignUnitList { get; set; }
    public List<SelectListItem> ProjectInfoList { get; set; }
    public List<SelectListItem> SupervisionUnitList { get; set; }

    /// <summary>
    /// Filled from the loaded record on GET and bound from submitted form fields only on POST,
    /// since BindProperty skips GET requests unless SupportsGet is set.
    /// </summary>
    [BindProperty]
    public EditBeamInfoRecordViewModel ViewModel { get; set; }

    private readonly Zalvotia.Ics.BeamInfoManagement.Records.IBeamInfoRecordAppService _service;

    /// <summary>
    /// Each lookup service is resolved through LazyServiceProvider only when first read, so
    /// OnPostAsync, which reads none of them, does not resolve them.
    /// </summary>
    private IBeamTypeAppService BeamTypeService => LazyServiceProvider.LazyGetRequiredService<IBeamTypeAppService>();

    private IConcreteStrengthAppService ConcreteStrengthService => LazyServiceProvider.LazyGetRequiredService<IConcreteStrengthAppService>();

    private IConstructionUnitAppService ConstructionUnitService => LazyServiceProvider.LazyGetRequiredService<IConstructionUnitAppService>();

    private IDesignUnitAppService DesignUnitService => LazyServiceProvider.LazyGetRequiredService<IDesignUnitAppService>();

    private IProjectInfoAppService ProjectInfoService => LazyServiceProvider.LazyGetRequiredService<IProjectInfoAppService>();

    private ISupervisionUnitAppService SupervisionUnitService => LazyServiceProvider.LazyGetRequiredService<ISupervisionUnitAppService>();

    public EditModalModel(Zalvotia.Ics.BeamInfoManagement.Records.IBeamInfoRecordAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        //BeamTypeList
        var BeamTypeListResult = await BeamTypeService.GetAllListAsync();
        // Each item becomes an option with Name as its text and the Guid's string form as its
        // value; for example, two beam types give a list of three options once the blank entry is
        // added.
        BeamTypeList = BeamTypeListResult.Items
            .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
        // Inserted after the list is built, so the blank option always sits first and the dropdown
        // can start with no choice.
        BeamTypeList.Insert(0, new SelectListItem("", ""));

        //ConcreteStrengthList
        var ConcreteStrengthListResult = await ConcreteStrengthService.GetAllListAsync();
        ConcreteStrengthList = ConcreteStrengthListResult.Items
            .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
        ConcreteStrengthList.Insert(0, new SelectListItem("", ""));

        //ConstructionUnitList
        var ConstructionUnitListResult = await ConstructionUnitService.GetAllListAsync();
        ConstructionUnitList = ConstructionUnitListResult.Items
            .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
        ConstructionUnitList.Insert(0, new SelectListItem("", ""));

        //DesignUnitList
        var DesignUnitListResult = await DesignUnitService.GetAllListAsync();
        DesignUnitList = DesignUnitListResult.Items
            .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
        DesignUnitList.Insert(0, new SelectListItem("", ""));

        //ProjectInfoList
        var ProjectInfoListResult = await ProjectInfoService.GetAllListAsync();
        ProjectInfoList = ProjectInfoListResult.Items
            .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
        ProjectInfoList.Insert(0, new SelectListItem("", ""));

        //SupervisionUnitList
        var SupervisionUnitListResult = await SupervisionUnitService.GetAllListAsync();
        SupervisionUnitList = SupervisionUnitListResult.Items
            .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
        SupervisionUnitList.Insert(0, new SelectListItem("", ""));
        
        // Runs after all six lists are loaded; the mapping into ViewModel relies on an
        // object-mapper configuration between these two types.
        var beamInfoRecordDto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<Zalvotia.Ics.BeamInfoManagement.Records.Dtos.BeamInfoRecordDto, EditBeamInfoRecordViewModel>(beamInfoRecordDto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // Converts the form model to the create/update DTO; the record to change is chosen by the
        // bound Id passed alongside it.
        var input = ObjectMapper.Map<EditBeamInfoRecordViewModel, Zalvotia.Ics.BeamInfoManagement.Records.Dtos.CreateUpdateBeamInfoRecordDto>(ViewModel);
        await _service.UpdateAsync(Id, input);
        // A 204 with no body tells the modal's caller that the update succeeded.
        return NoContent();
    }
}
