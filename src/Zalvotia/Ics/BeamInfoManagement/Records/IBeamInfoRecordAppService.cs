/*
 * Contract for beam records: one record by id, a filtered list, create and update; unlike the
 * reference lists, it has no unfiltered list.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.BeamInfoManagement.Records.Dtos;

namespace Zalvotia.Ics.BeamInfoManagement.Records
{
    public interface IBeamInfoRecordAppService
    {
        Task<BeamInfoRecordDto> GetAsync(Guid id);
        Task<ListResultDto<BeamInfoRecordDto>> GetListAsync(GetBeamInfoRecordListInput input);
        Task<BeamInfoRecordDto> CreateAsync(CreateUpdateBeamInfoRecordDto input);
        Task<BeamInfoRecordDto> UpdateAsync(Guid id, CreateUpdateBeamInfoRecordDto input);
    }
}
