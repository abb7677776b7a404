/*
 * Holds the single filter field for the concrete strength index page; ABP form tag helpers render
 * Name as a small-sized input control.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.BeamInfoManagement.Localization;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConcreteStrength
{
    public class ConcreteStrengthFilterInput
    {
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "ConcreteStrengthName")]
        public string Name { get; set; }
    }
}
