/*
 * Generic read, create and update for one entity set of the context, copying between entities and
 * DTOs with Mapster's Adapt; subclasses build queries on DbContext and hand them to
 * ToListResultAsync.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.BeamInfoManagement.EntityFrameworkCore;

namespace Zalvotia.Ics.BeamInfoManagement
{
    /// <summary>
    /// Reads and writes one entity type. Like ABP's application services, it refuses an input DTO that
    /// breaks its data annotations, and then stores nothing.
    /// </summary>
    public abstract class BeamInfoManagementAppService<TEntity, TDto, TCreateUpdateDto> : ITransientDependency
        where TEntity : BeamInfoManagementEntity, new()
    {
        protected BeamInfoManagementDbContext DbContext { get; }

        protected BeamInfoManagementAppService(BeamInfoManagementDbContext dbContext)
        {
            DbContext = dbContext;
        }

        public virtual async Task<TDto> GetAsync(Guid id)
        {
            // SingleAsync throws InvalidOperationException when no row has the id, so a missing
            // record never yields a null DTO.
            return (await DbContext.Set<TEntity>().SingleAsync(e => e.Id == id)).Adapt<TDto>();
        }

        public virtual async Task<TDto> CreateAsync(TCreateUpdateDto input)
        {
            // With validateAllProperties true, every annotation is checked, not only [Required].
            // The first failure throws ValidationException before any entity exists, and a null
            // input throws earlier, in the ValidationContext constructor.
            Validator.ValidateObject(input, new ValidationContext(input), true);
            // The new Guid is set before Adapt copies the DTO onto the entity; the shown create
            // DTOs carry no Id, so it survives.
            var entity = input.Adapt(new TEntity { Id = Guid.NewGuid() });
            DbContext.Add(entity);
            await DbContext.SaveChangesAsync();
            return entity.Adapt<TDto>();
        }

        public virtual async Task<TDto> UpdateAsync(Guid id, TCreateUpdateDto input)
        {
            Validator.ValidateObject(input, new ValidationContext(input), true);
            // The loaded entity is tracked, so copying the DTO onto it and saving writes an update
            // without any Update call.
            var entity = input.Adapt(await DbContext.Set<TEntity>().SingleAsync(e => e.Id == id));
            await DbContext.SaveChangesAsync();
            return entity.Adapt<TDto>();
        }

        protected static async Task<ListResultDto<TDto>> ToListResultAsync(IQueryable<TEntity> query)
        {
            return new ListResultDto<TDto>((await query.ToListAsync()).Adapt<TDto[]>());
        }
    }
}
