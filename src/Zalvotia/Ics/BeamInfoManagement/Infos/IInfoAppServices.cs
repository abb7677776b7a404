/*
 * One contract for all six reference lists. Each empty interface fixes the type arguments, so
 * callers such as the create modal and the list endpoints ask the container for one list's service
 * by name.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Infos.Dtos;

namespace Zalvotia.Ics.BeamInfoManagement.Infos
{
    public interface IInfoAppService<TDto, TCreateUpdateDto>
    {
        Task<TDto> GetAsync(Guid id);
        Task<ListResultDto<TDto>> GetListAsync(GetInfoListInput input);
        /// <summary>
        /// Unlike GetListAsync, this takes no filter and returns every row; the create modal uses
        /// it to fill its drop-downs.
        /// </summary>
        Task<ListResultDto<TDto>> GetAllListAsync();
        Task<TDto> CreateAsync(TCreateUpdateDto input);
        Task<TDto> UpdateAsync(Guid id, TCreateUpdateDto input);
    }

    public interface IProjectInfoAppService : IInfoAppService<ProjectInfoDto, CreateUpdateProjectInfoDto> { }

    public interface IBeamTypeAppService : IInfoAppService<BeamTypeDto, CreateUpdateBeamTypeDto> { }

    public interface IConcreteStrengthAppService : IInfoAppService<ConcreteStrengthDto, CreateUpdateConcreteStrengthDto> { }

    public interface IDesignUnitAppService : IInfoAppService<DesignUnitDto, CreateUpdateDesignUnitDto> { }

    public interface ISupervisionUnitAppService : IInfoAppService<SupervisionUnitDto, CreateUpdateSupervisionUnitDto> { }

    public interface IConstructionUnitAppService : IInfoAppService<ConstructionUnitDto, CreateUpdateConstructionUnitDto> { }
}
