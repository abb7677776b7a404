/*
 * Implements the reference-list contract once, on top of the generic base service. Each concrete
 * class only binds an entity and its DTOs and passes the shared context up, so all six lists
 * behave alike.
 */
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.BeamInfoManagement.EntityFrameworkCore;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;

namespace Zalvotia.Ics.BeamInfoManagement.Infos
{
    public abstract class InfoAppService<TEntity, TDto, TCreateUpdateDto>
        : BeamInfoManagementAppService<TEntity, TDto, TCreateUpdateDto>, IInfoAppService<TDto, TCreateUpdateDto>
        where TEntity : InfoEntity, new()
    {
        protected InfoAppService(BeamInfoManagementDbContext dbContext) : base(dbContext)
        {
        }

        public virtual Task<ListResultDto<TDto>> GetListAsync(GetInfoListInput input)
        {
            // ABP's WhereIf adds each Where only when its condition holds, and the two filters
            // combine with AND. For example, Name "Beam" with a Remark of " " filters on the name
            // alone, and two blank fields return every row, as GetAllListAsync does. The input
            // itself must not be null.
            return ToListResultAsync(DbContext.Set<TEntity>()
                .WhereIf(!string.IsNullOrWhiteSpace(input.Name), e => e.Name.Contains(input.Name))
                .WhereIf(!string.IsNullOrWhiteSpace(input.Remark), e => e.Remark.Contains(input.Remark)));
        }

        public virtual Task<ListResultDto<TDto>> GetAllListAsync()
        {
            return ToListResultAsync(DbContext.Set<TEntity>());
        }
    }

    public class ProjectInfoAppService : InfoAppService<ProjectInfo, ProjectInfoDto, CreateUpdateProjectInfoDto>, IProjectInfoAppService
    {
        public ProjectInfoAppService(BeamInfoManagementDbContext dbContext) : base(dbContext) { }
    }

    public class BeamTypeAppService : InfoAppService<BeamType, BeamTypeDto, CreateUpdateBeamTypeDto>, IBeamTypeAppService
    {
        public BeamTypeAppService(BeamInfoManagementDbContext dbContext) : base(dbContext) { }
    }

    public class ConcreteStrengthAppService : InfoAppService<ConcreteStrength, ConcreteStrengthDto, CreateUpdateConcreteStrengthDto>, IConcreteStrengthAppService
    {
        public ConcreteStrengthAppService(BeamInfoManagementDbContext dbContext) : base(dbContext) { }
    }

    public class DesignUnitAppService : InfoAppService<DesignUnit, DesignUnitDto, CreateUpdateDesignUnitDto>, IDesignUnitAppService
    {
        public DesignUnitAppService(BeamInfoManagementDbContext dbContext) : base(dbContext) { }
    }

    public class SupervisionUnitAppService : InfoAppService<SupervisionUnit, SupervisionUnitDto, CreateUpdateSupervisionUnitDto>, ISupervisionUnitAppService
    {
        public SupervisionUnitAppService(BeamInfoManagementDbContext dbContext) : base(dbContext) { }
    }

    public class ConstructionUnitAppService : InfoAppService<ConstructionUnit, ConstructionUnitDto, CreateUpdateConstructionUnitDto>, IConstructionUnitAppService
    {
        public ConstructionUnitAppService(BeamInfoManagementDbContext dbContext) : base(dbContext) { }
    }
}
