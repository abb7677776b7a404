// Stand-in for ABP's object mapper (Volo.Abp.ObjectMapping), a package no registry serves here.
// It hands on to Mapster, which maps same-named properties, so no mapping profiles are needed.
using Mapster;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);
    }

    public class MapsterObjectMapper : IObjectMapper
    {
        public TDestination Map<TSource, TDestination>(TSource source) => source.Adapt<TSource, TDestination>();
    }
}
