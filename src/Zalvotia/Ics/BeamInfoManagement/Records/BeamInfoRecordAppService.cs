/*
 * Adds a filtered record list to the generic get, create and update it inherits.
 */
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.BeamInfoManagement.EntityFrameworkCore;
using Zalvotia.Ics.BeamInfoManagement.Records.Dtos;

namespace Zalvotia.Ics.BeamInfoManagement.Records
{
    public class BeamInfoRecordAppService
        : BeamInfoManagementAppService<BeamInfoRecord, BeamInfoRecordDto, CreateUpdateBeamInfoRecordDto>, IBeamInfoRecordAppService
    {
        public BeamInfoRecordAppService(BeamInfoManagementDbContext dbContext) : base(dbContext)
        {
        }

        public virtual Task<ListResultDto<BeamInfoRecordDto>> GetListAsync(GetBeamInfoRecordListInput input)
        {
            // Each filter applies only when set, and all filters combine with AND: ids match
            // exactly and the name matches in part. For example, take records B-101 in project 1
            // and B-202 in project 2: project 1's id with name "202" matches neither, so the list
            // is empty.
            return ToListResultAsync(DbContext.BeamInfoRecords
                .WhereIf(input.ProjectId.HasValue, e => e.ProjectId == input.ProjectId)
                .WhereIf(input.DesignUnitId.HasValue, e => e.DesignUnitId == input.DesignUnitId)
                .WhereIf(input.ConstructionUnitId.HasValue, e => e.ConstructionUnitId == input.ConstructionUnitId)
                .WhereIf(input.SupervisionUnitId.HasValue, e => e.SupervisionUnitId == input.SupervisionUnitId)
                .WhereIf(!string.IsNullOrWhiteSpace(input.Name), e => e.Name.Contains(input.Name))
                .WhereIf(input.BeamTypeId.HasValue, e => e.BeamTypeId == input.BeamTypeId)
                .WhereIf(input.ConcreteStrengthId.HasValue, e => e.ConcreteStrengthId == input.ConcreteStrengthId));
        }
    }
}
