// Stand-in for ABP's ASP.NET Core packages (Volo.Abp.AspNetCore, .Mvc and .Mvc.UI.Theme.Shared):
// Razor Pages with the pre-configured IMvcBuilder actions run, data-annotation display names read
// from the resource named for their assembly, the automatic validation of posted pages, embedded
// files served as static files, the page and view component base classes, and the auto API that
// serves the app service interfaces' methods as JSON at POST /api/app/{service}/{method}.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;
using Volo.Abp.Users;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var services = context.Services;
            var localizationOptions = services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            services.AddHttpContextAccessor();
            services.AddObjectAccessor<IApplicationBuilder>();
            var mvcBuilder = services.AddRazorPages()
                .AddMvcOptions(options => options.Filters.Add(new AbpValidationPageFilter()))
                .AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(localizationOptions.AssemblyResources.GetValueOrDefault(type.Assembly, type)));
            services.AddSingleton<IStringLocalizerFactory, JsonStringLocalizerFactory>();
            services.AddOptions<StaticFileOptions>().Configure<IOptions<AbpVirtualFileSystemOptions>>(
                (options, fileSystem) => options.FileProvider = new CompositeFileProvider(fileSystem.Value.FileSets));
            services.ExecutePreConfiguredActions(mvcBuilder);
        }
    }

    /// <summary>
    /// Answers a posted page whose model is invalid with 400 and the messages, before its handler runs.
    /// </summary>
    public class AbpValidationPageFilter : IAsyncPageFilter
    {
        public Task OnPageHandlerSelectionAsync(PageHandlerSelectedContext context) => Task.CompletedTask;

        public async Task OnPageHandlerExecutionAsync(PageHandlerExecutingContext context, PageHandlerExecutionDelegate next)
        {
            if (HttpMethods.IsPost(context.HttpContext.Request.Method) && !context.ModelState.IsValid)
            {
                var validationErrors = context.ModelState.Where(entry => entry.Value.Errors.Count > 0)
                    .Select(entry => new
                    {
                        message = string.Join(" ", entry.Value.Errors.Select(error => error.ErrorMessage)),
                        members = new[] { entry.Key }
                    });
                context.Result = new JsonResult(new { error = new { message = "Your request is not valid!", validationErrors } })
                {
                    StatusCode = StatusCodes.Status400BadRequest
                };
                return;
            }
            await next();
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public Type LocalizationResourceType { get; set; }

        public Type ObjectMapperContext { get; set; }

        public IStringLocalizer L =>
            HttpContext.RequestServices.GetRequiredService<IStringLocalizerFactory>().Create(LocalizationResourceType);

        protected IObjectMapper ObjectMapper => (IObjectMapper)HttpContext.RequestServices.GetRequiredService(
            ObjectMapperContext == null ? typeof(IObjectMapper) : typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));

        protected ICurrentUser CurrentUser => HttpContext.RequestServices.GetRequiredService<ICurrentUser>();

        protected NoContentResult NoContent() => new();
    }
}

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpViewComponent : ViewComponent
    {
        protected IObjectMapper ObjectMapper => HttpContext.RequestServices.GetRequiredService<IObjectMapper>();
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Microsoft.AspNetCore.Builder
{
    public static class AbpApplicationBuilderExtensions
    {
        private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web)
        {
            Converters = { new JsonStringEnumConverter() }
        };

        public static async Task InitializeApplicationAsync(this IApplicationBuilder app)
        {
            app.ApplicationServices.GetRequiredService<ObjectAccessor<IApplicationBuilder>>().Value = app;
            await app.ApplicationServices.GetRequiredService<IAbpApplicationWithExternalServiceProvider>()
                .InitializeAsync(app.ApplicationServices);
        }

        public static IApplicationBuilder GetApplicationBuilder(this ApplicationInitializationContext context) =>
            context.ServiceProvider.GetRequiredService<IObjectAccessor<IApplicationBuilder>>().Value;

        public static void UseConfiguredEndpoints(this IApplicationBuilder app)
        {
            app.UseEndpoints(endpoints =>
            {
                endpoints.MapRazorPages();
                // Here every app service method is served by POST at a kebab-case route, such as
                // IMaterialRecordAppService.GetListAsync at /api/app/material-record/get-list.
                // Only its first parameter is read, from the body. ABP's auto API controllers
                // instead choose the HTTP verb from the method name's prefix, such as GET for Get,
                // and take ids from the route.
                endpoints.MapPost("/api/app/{service}/{method}", CallAppServiceAsync);
            });
        }

        // A method's parameter, where it has one, is read from the body.
        private static async Task<IResult> CallAppServiceAsync(HttpContext httpContext, string service, string method)
        {
            var serviceType = AppDomain.CurrentDomain.GetAssemblies().Where(assembly => !assembly.IsDynamic)
                .SelectMany(assembly => assembly.GetExportedTypes())
                .FirstOrDefault(type => type.IsInterface && typeof(IApplicationService).IsAssignableFrom(type) &&
                                        ToKebabCase(type.Name[1..].Replace("AppService", "")) == service);
            var methodInfo = serviceType?.GetMethods().FirstOrDefault(info => ToKebabCase(info.Name.Replace("Async", "")) == method);
            if (methodInfo == null)
            {
                return Results.NotFound();
            }
            var parameters = methodInfo.GetParameters();
            var arguments = parameters.Length == 0
                ? []
                : new[] { await JsonSerializer.DeserializeAsync(httpContext.Request.Body, parameters[0].ParameterType, JsonOptions) };
            var task = (Task)methodInfo.Invoke(httpContext.RequestServices.GetRequiredService(serviceType), arguments);
            await task;
            return methodInfo.ReturnType.IsGenericType
                ? Results.Json(task.GetType().GetProperty("Result")!.GetValue(task), JsonOptions)
                : Results.NoContent();
        }

        private static string ToKebabCase(string name) => Regex.Replace(name, "(?<!^)([A-Z])", "-$1").ToLowerInvariant();
    }
}
