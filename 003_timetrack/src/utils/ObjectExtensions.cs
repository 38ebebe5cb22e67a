using System.Linq;
using AutoMapper;

namespace time.track.utils
{
    public static class ObjectExtensions
    {
        // Configure AutoMapper to handle read-only properties
        private static readonly MapperConfiguration config = new MapperConfiguration(cfg =>
        {
            cfg.CreateMap<object, object>()
                .IgnoreAllPropertiesWithAnInaccessibleSetter(); // Ignore properties without setters
        });

        private static readonly IMapper mapper = config.CreateMapper();

        // Generic method to update one instance's properties from another
        public static void UpdateFrom<T>(this T target, T source)
        {
            if (target == null || source == null)
                return;

            mapper.Map(source, target);
        }
    }
}
