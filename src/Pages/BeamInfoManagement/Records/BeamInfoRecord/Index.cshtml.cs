/*
 * Prepares the beam info record list page. OnGetAsync fills six dropdown option lists from lookup
 * services, each led by a blank option. The nested BeamInfoRecordFilterInput declares the filter
 * fields, which refer to those lists by name. The page handles only GET and loads no records
 * itself. Every filter field except Name is a nullable Guid, so a field left on the blank option
 * yields null.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Records.BeamInfoRecord;

public class IndexModel : BeamInfoManagementPageModel
{
    public List<SelectListItem> BeamTypeList { get; set; }
    public List<SelectListItem> ConcreteStrengthList { get; set; }
    public List<SelectListItem> ConstructionUnitList { get; set; }
    public List<SelectListItem> DesignUnitList { get; set; }
    public List<SelectListItem> ProjectInfoList { get; set; }
    public List<SelectListItem> SupervisionUnitList { get; set; }

    /// <summary>
    /// Not marked BindProperty, so the page handler never fills it from the request; its type
    /// carries the labels and option-list names for the filter fields.
    /// </summary>
    public BeamInfoRecordFilterInput BeamInfoRecordFilter { get; set; }

    /// <summary>
    /// Resolved through LazyServiceProvider on first read; each GET reads all six services once.
    /// </summary>
    private IBeamTypeAppService BeamTypeService => LazyServiceProvider.LazyGetRequiredService<IBeamTypeAppService>();

    private IConcreteStrengthAppService ConcreteStrengthService => LazyServiceProvider.LazyGetRequiredService<IConcreteStrengthAppService>();

    private IConstructionUnitAppService ConstructionUnitService => LazyServiceProvider.LazyGetRequiredService<IConstructionUnitAppService>();

    private IDesignUnitAppService DesignUnitService => LazyServiceProvider.LazyGetRequiredService<IDesignUnitAppService>();

    private IProjectInfoAppService ProjectInfoService => LazyServiceProvider.LazyGetRequiredService<IProjectInfoAppService>();

    private ISupervisionUnitAppService SupervisionUnitService => LazyServiceProvider.LazyGetRequiredService<ISupervisionUnitAppService>();

    public virtual async Task OnGetAsync()
    {
        //BeamTypeList
        var BeamTypeListResult = await BeamTypeService.GetAllListAsync();
        // Option text is the lookup Name and the value is Id.ToString(), which a Guid? filter
        // field can parse back when the value is submitted.
        BeamTypeList = BeamTypeListResult.Items
            .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
        // The empty value of this first option binds to null on a Guid? field, so a filter with no
        // beam type chosen carries null instead of failing to parse.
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

    /// <summary>
    /// Nested in IndexModel so that nameof can refer to the outer page's list properties; renaming
    /// a list property then gives a compile error here instead of a silent mismatch, unlike the
    /// string names in CreateBeamInfoRecordViewModel.
    /// </summary>
    public class BeamInfoRecordFilterInput
    {
        /// <summary>
        /// SelectItems names the page property whose options this field shows, and the Display name
        /// supplies its label.
        /// </summary>
        [SelectItems(nameof(ProjectInfoList))]
        [Display(Name = "BeamInfoRecordProjectId")]
        public Guid? ProjectId { get; set; }

        [SelectItems(nameof(DesignUnitList))]
        [Display(Name = "BeamInfoRecordDesignUnitId")]
        public Guid? DesignUnitId { get; set; }

        [SelectItems(nameof(ConstructionUnitList))]
        [Display(Name = "BeamInfoRecordConstructionUnitId")]
        public Guid? ConstructionUnitId { get; set; }

        [SelectItems(nameof(SupervisionUnitList))]
        [Display(Name = "BeamInfoRecordSupervisionUnitId")]
        public Guid? SupervisionUnitId { get; set; }

        /// <summary>
        /// Name is the only free-text filter field and has no option list.
        /// </summary>
        [Display(Name = "BeamInfoRecordName")]
        public string Name { get; set; }

        [SelectItems(nameof(BeamTypeList))]
        [Display(Name = "BeamInfoRecordBeamTypeId")]
        public Guid? BeamTypeId { get; set; }

        /// <summary>
        /// Like the other Guid? fields, this stays null when the blank option is left selected.
        /// </summary>
        [SelectItems(nameof(ConcreteStrengthList))]
        [Display(Name = "BeamInfoRecordConcreteStrengthId")]
        public Guid? ConcreteStrengthId { get; set; }
    }
}
