// Stand-in for ABP's Volo.Abp.ObjectMapping and Volo.Abp.AutoMapper packages: the object mapper hands
// on to AutoMapper, and the maps of an assembly added with validate: true are asserted at start.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);

        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
    }

    public interface IObjectMapper<TContext> : IObjectMapper
    {
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public List<(Assembly Assembly, bool Validate)> Maps { get; } = new();

        public void AddMaps<TModule>(bool validate = false)
        {
            Maps.Add((typeof(TModule).Assembly, validate));
        }
    }

    public class AutoMapperObjectMapper<TContext> : IObjectMapper<TContext>
    {
        private readonly IMapper _mapper;

        public AutoMapperObjectMapper(IMapper mapper)
        {
            _mapper = mapper;
        }

        public TDestination Map<TSource, TDestination>(TSource source) => _mapper.Map<TSource, TDestination>(source);

        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) =>
            _mapper.Map(source, destination);
    }

    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IMapper>(provider =>
            {
                var maps = provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Maps
                    .Select(map => (map.Validate, Profiles: map.Assembly.GetTypes()
                        .Where(type => typeof(Profile).IsAssignableFrom(type) && !type.IsAbstract).ToList()))
                    .ToList();
                var configuration = new MapperConfiguration(expression =>
                    maps.SelectMany(map => map.Profiles).ToList().ForEach(expression.AddProfile));
                foreach (var profile in maps.Where(map => map.Validate).SelectMany(map => map.Profiles))
                {
                    configuration.Internal().AssertConfigurationIsValid(profile.FullName);
                }
                return configuration.CreateMapper();
            });
            context.Services.AddAutoMapperObjectMapper<AbpAutoMapperModule>();
            // In this stub, IObjectMapper always hands on to AutoMapper. ABP's default object
            // mapper instead first uses any IObjectMapper<TSource, TDestination> registered for
            // that pair of types.
            context.Services.AddTransient<IObjectMapper>(provider =>
                provider.GetRequiredService<IObjectMapper<AbpAutoMapperModule>>());
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            // Builds the maps now, so an invalid one stops the start.
            context.ServiceProvider.GetRequiredService<IMapper>();
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
    }
}
