/*
 * Builds the create form for a beam record and saves what it posts. On GET, each of six reference
 * services returns all of its items. Each item becomes a drop-down option, with its Name as text
 * and its Id as value, and each list is headed by a blank option. On POST, the bound view model is
 * mapped to the record's create DTO and passed to the record service, which validates and stores
 * it. A refused input throws there and reaches the client as a 400 from the web module's pipeline;
 * success answers 204 with no body.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Records.BeamInfoRecord.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Records.BeamInfoRecord;

/// <summary>
/// Page model behind the modal that creates a beam record; GET fills the six drop-down lists, POST
/// saves the record.
/// </summary>
public class CreateModalModel : BeamInfoManagementPageModel
{
    /// <summary>
    /// Only OnGetAsync fills these lists; a POST leaves all six null, and it renders no page that
    /// would need them.
    /// </summary>
    public List<SelectListItem> BeamTypeList { get; set; }
    public List<SelectListItem> ConcreteStrengthList { get; set; }
    public List<SelectListItem> ConstructionUnitList { get; set; }
    public List<SelectListItem> DesignUnitList { get; set; }
    public List<SelectListItem> ProjectInfoList { get; set; }
    public List<SelectListItem> SupervisionUnitList { get; set; }

    /// <summary>
    /// Bound from form fields named ViewModel.* and only on POST, since BindProperty skips GET
    /// unless told otherwise, so during GET it stays null.
    /// </summary>
    [BindProperty]
    public CreateBeamInfoRecordViewModel ViewModel { get; set; }

    private readonly Zalvotia.Ics.BeamInfoManagement.Records.IBeamInfoRecordAppService _service;

    /// <summary>
    /// The six reference services are fetched through LazyServiceProvider only when OnGetAsync
    /// reads these properties, so a POST never resolves them; only the record service comes through
    /// the constructor.
    /// </summary>
    private IBeamTypeAppService BeamTypeService => LazyServiceProvider.LazyGetRequiredService<IBeamTypeAppService>();

    private IConcreteStrengthAppService ConcreteStrengthService => LazyServiceProvider.LazyGetRequiredService<IConcreteStrengthAppService>();

    private IConstructionUnitAppService ConstructionUnitService => LazyServiceProvider.LazyGetRequiredService<IConstructionUnitAppService>();

    private IDesignUnitAppService DesignUnitService => LazyServiceProvider.LazyGetRequiredService<IDesignUnitAppService>();

    private IProjectInfoAppService ProjectInfoService => LazyServiceProvider.LazyGetRequiredService<IProjectInfoAppService>();

    private ISupervisionUnitAppService SupervisionUnitService => LazyServiceProvider.LazyGetRequiredService<ISupervisionUnitAppService>();

    public CreateModalModel(Zalvotia.Ics.BeamInfoManagement.Records.IBeamInfoRecordAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        //BeamTypeList
        var BeamTypeListResult = await BeamTypeService.GetAllListAsync();
        // For example, an item named "ProjectInfo 1" becomes an option with that text and its Guid
        // in string form as value, and that string is what the form posts back.
        BeamTypeList = BeamTypeListResult.Items
            .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
        // A blank first entry lets the drop-down start empty, so the required field must be chosen.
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
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // ObjectMapper decides which view-model members reach the DTO. ModelState is never checked
        // here, so the validation that can refuse the input happens inside CreateAsync.
        var input = ObjectMapper.Map<CreateBeamInfoRecordViewModel, Zalvotia.Ics.BeamInfoManagement.Records.Dtos.CreateUpdateBeamInfoRecordDto>(ViewModel);
        await _service.CreateAsync(input);
        return NoContent();
    }
}
