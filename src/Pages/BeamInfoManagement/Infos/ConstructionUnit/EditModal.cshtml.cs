/*
 * Edits one construction unit chosen by Id. OnGetAsync fetches the record and maps it into
 * ViewModel so the form opens prefilled. OnPostAsync maps the submitted ViewModel to a DTO and
 * calls UpdateAsync for the same Id, then answers 204.
 */
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConstructionUnit.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConstructionUnit
{
    public class EditModalModel : BeamInfoManagementPageModel
    {
        private readonly IConstructionUnitAppService _service;

        /// <summary>
        /// Bound on GET as well as POST. Because it is rendered as a hidden input, the Id read when
        /// the form loads is the Id the POST updates.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditConstructionUnitViewModel ViewModel { get; set; }

        public EditModalModel(
            IConstructionUnitAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            // Id must already be bound here; the GET request has to carry it for the lookup to
            // target the intended record.
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<ConstructionUnitDto, CreateEditConstructionUnitViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var model = ObjectMapper.Map<CreateEditConstructionUnitViewModel, CreateUpdateConstructionUnitDto>(ViewModel);
            await _service.UpdateAsync(Id, model);
            return NoContent();
        }
    }
}
