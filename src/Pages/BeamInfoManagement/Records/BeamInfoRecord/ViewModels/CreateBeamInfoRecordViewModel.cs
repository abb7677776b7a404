/*
 * Holds the fields of the form that creates a beam info record: six Guid fields chosen from
 * dropdowns, required text fields for name, size and weight, and an optional remark.
 */
using Zalvotia.Ics.BeamInfoManagement.Records;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Records.BeamInfoRecord.ViewModels;

public class CreateBeamInfoRecordViewModel
{
    [Required]
    [SelectItems("ProjectInfoList")]
    [Display(Name = "BeamInfoRecordProjectId")]
    public Guid ProjectId { get; set; }

    [Required]
    [SelectItems("DesignUnitList")]
    [Display(Name = "BeamInfoRecordDesignUnitId")]
    public Guid DesignUnitId { get; set; }

    [Required]
    [SelectItems("ConstructionUnitList")]
    [Display(Name = "BeamInfoRecordConstructionUnitId")]
    public Guid ConstructionUnitId { get; set; }

    [Required]
    [SelectItems("SupervisionUnitList")]
    [Display(Name = "BeamInfoRecordSupervisionUnitId")]
    public Guid SupervisionUnitId { get; set; }

    [Required]
    [Display(Name = "BeamInfoRecordName")]
    public string Name { get; set; }

    [Required]
    [SelectItems("BeamTypeList")]
    [Display(Name = "BeamInfoRecordBeamTypeId")]
    public Guid BeamTypeId { get; set; }

    /// <summary>
    /// Size and Weight are kept as free text, so no numeric format is checked here.
    /// </summary>
    [Required]
    [Display(Name = "BeamInfoRecordSize")]
    public string Size { get; set; }

    [Required]
    [Display(Name = "BeamInfoRecordWeight")]
    public string Weight { get; set; }

    [Required]
    [SelectItems("ConcreteStrengthList")]
    [Display(Name = "BeamInfoRecordConcreteStrengthId")]
    public Guid ConcreteStrengthId { get; set; }

    /// <summary>
    /// Remark is the only field without Required and renders as a three-row text area.
    /// </summary>
    [TextArea(Rows = 3)]
    [Display(Name = "BeamInfoRecordRemark")]
    public string Remark { get; set; }
}
