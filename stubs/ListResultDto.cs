// Stand-in for ABP's ListResultDto (Volo.Abp.Ddd.Application.Contracts), a package no registry serves here.
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos
{
    public class ListResultDto<T>
    {
        public IReadOnlyList<T> Items { get; }

        public ListResultDto(IReadOnlyList<T> items)
        {
            Items = items;
        }
    }
}
