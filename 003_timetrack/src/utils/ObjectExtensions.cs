using System.Linq;
using AutoMapper;

namespace time.track.utils
{
    public static class ObjectExtensions
    {
        // Generic method to update one instance's properties from another
        public static void UpdateFrom<T>(this T target, T source)
        {
            // A null target or source leaves everything unchanged.
            if (target == null || source == null)
                return;

            TypeMapper<T>.Instance.Map(source, target);
        }

        // Per-type mapper so properties of the concrete type are copied
        private static class TypeMapper<T>
        {
            /// <summary>
            /// Built once per T. Members found only on a derived runtime type are not copied.
            /// </summary>
            public static readonly IMapper Instance = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<T, T>()
                    .IgnoreAllPropertiesWithAnInaccessibleSetter(); // Ignore properties without setters
            }).CreateMapper();
        }
    }
}
