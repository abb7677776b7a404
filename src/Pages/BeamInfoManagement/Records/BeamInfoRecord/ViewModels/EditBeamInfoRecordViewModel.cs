/*
 * Form shape for editing a beam info record. Six Guid references are each picked from a dropdown
 * whose options come from the page-model property named in its SelectItems attribute. Name, Size
 * and Weight are required free-text strings, and Remark is an optional three-row text area.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Records.BeamInfoRecord.ViewModels;

public class EditBeamInfoRecordViewModel
{
    /// <summary>
    /// The SelectItems names must match properties on the page model that renders this form, so
    /// renaming either side means updating both.
    /// </summary>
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

    /// <summary>
    /// The beam type options come from the page-model property named BeamTypeList, like the other
    /// dropdown fields.
    /// </summary>
    [Required]
    [SelectItems("BeamTypeList")]
    [Display(Name = "BeamInfoRecordBeamTypeId")]
    public Guid BeamTypeId { get; set; }

    /// <summary>
    /// Size is a plain string, so any text passes; beyond Required, no format or range is checked
    /// here.
    /// </summary>
    [Required]
    [Display(Name = "BeamInfoRecordSize")]
    public string Size { get; set; }

    /// <summary>
    /// Weight is also a string rather than a number, so values such as units or ranges are accepted
    /// as typed and are not validated numerically.
    /// </summary>
    [Required]
    [Display(Name = "BeamInfoRecordWeight")]
    public string Weight { get; set; }

    [Required]
    [SelectItems("ConcreteStrengthList")]
    [Display(Name = "BeamInfoRecordConcreteStrengthId")]
    public Guid ConcreteStrengthId { get; set; }

    /// <summary>
    /// The only field without Required, so the form can be submitted with no remark.
    /// </summary>
    [TextArea(Rows = 3)]
    [Display(Name = "BeamInfoRecordRemark")]
    public string Remark { get; set; }
}
