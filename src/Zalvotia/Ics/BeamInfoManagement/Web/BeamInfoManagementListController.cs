/*
 * Each action takes its app service from the container for that request and its filter from the
 * query string. It returns the service's ListResultDto, which ASP.NET Core writes as JSON with
 * camelCase names and the rows under items. Query keys bind to filter members regardless of case,
 * so projectId and ProjectId both fill ProjectId.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Records;
using Zalvotia.Ics.BeamInfoManagement.Records.Dtos;

namespace Zalvotia.Ics.BeamInfoManagement.Web
{
    /// <summary>
    /// The list endpoints that the page script loads its rows from, one GET per list. MVC's binding
    /// takes a blank query value as no value, so a blank filter field filters nothing.
    /// </summary>
    [Route("api/beam-info-management")]
    public class BeamInfoManagementListController : ControllerBase
    {
        /// <summary>
        /// For example, GET api/beam-info-management/project-info?name=Proj lists the project items
        /// whose name contains Proj.
        /// </summary>
        [HttpGet("project-info")]
        public Task<ListResultDto<ProjectInfoDto>> GetProjectInfoListAsync([FromServices] IProjectInfoAppService service, [FromQuery] GetInfoListInput input)
            => service.GetListAsync(input);

        [HttpGet("beam-type")]
        public Task<ListResultDto<BeamTypeDto>> GetBeamTypeListAsync([FromServices] IBeamTypeAppService service, [FromQuery] GetInfoListInput input)
            => service.GetListAsync(input);

        [HttpGet("concrete-strength")]
        public Task<ListResultDto<ConcreteStrengthDto>> GetConcreteStrengthListAsync([FromServices] IConcreteStrengthAppService service, [FromQuery] GetInfoListInput input)
            => service.GetListAsync(input);

        [HttpGet("design-unit")]
        public Task<ListResultDto<DesignUnitDto>> GetDesignUnitListAsync([FromServices] IDesignUnitAppService service, [FromQuery] GetInfoListInput input)
            => service.GetListAsync(input);

        [HttpGet("supervision-unit")]
        public Task<ListResultDto<SupervisionUnitDto>> GetSupervisionUnitListAsync([FromServices] ISupervisionUnitAppService service, [FromQuery] GetInfoListInput input)
            => service.GetListAsync(input);

        [HttpGet("construction-unit")]
        public Task<ListResultDto<ConstructionUnitDto>> GetConstructionUnitListAsync([FromServices] IConstructionUnitAppService service, [FromQuery] GetInfoListInput input)
            => service.GetListAsync(input);

        /// <summary>
        /// Rows come back with their reference ids, such as projectId and beamTypeId, which the
        /// tests compare with the ids from the reference lists.
        /// </summary>
        [HttpGet("beam-info-record")]
        public Task<ListResultDto<BeamInfoRecordDto>> GetBeamInfoRecordListAsync([FromServices] IBeamInfoRecordAppService service, [FromQuery] GetBeamInfoRecordListInput input)
            => service.GetListAsync(input);
    }
}
