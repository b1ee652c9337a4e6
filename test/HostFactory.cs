using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Infos;

namespace Zalvotia.Ics.MaterialManagement.Tests;

/// <summary>
/// The host in memory, on a database of its own.
/// </summary>
public class HostFactory : WebApplicationFactory<Program>
{
    private HttpClient _client;

    public HttpClient Client => _client ??= CreateClient();

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        var database = Path.Combine(Path.GetTempPath(), $"material-management-{Guid.NewGuid():N}.db");
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={database}");
    }

    public T GetService<T>() => Services.CreateScope().ServiceProvider.GetRequiredService<T>();

    /// <summary>
    /// Stores a supplier, a manufacturer and a material of theirs at the given current count.
    /// </summary>
    public async Task<MaterialInfo> CreateMaterialAsync(double currentCount = 0)
    {
        var dbContext = GetService<MaterialManagementDbContext>();
        var supplier = new MaterialSupplier { Id = Guid.NewGuid(), Name = "Supplier " + Guid.NewGuid() };
        var manufacturer = new MaterialManufacturer { Id = Guid.NewGuid(), Name = "Manufacturer " + Guid.NewGuid() };
        var material = new MaterialInfo
        {
            Id = Guid.NewGuid(), Code = "C-" + Guid.NewGuid(), Name = "Material " + Guid.NewGuid(), Model = "M", Unit = "pc",
            SupplierId = supplier.Id, ManufacturerId = manufacturer.Id, CurrentCount = currentCount
        };
        dbContext.AddRange(supplier, manufacturer, material);
        await dbContext.SaveChangesAsync();
        return material;
    }

    public async Task<double> CurrentCountAsync(Guid materialId) =>
        (await GetService<IMaterialInfoAppService>().GetAsync(materialId)).CurrentCount;

    /// <summary>
    /// Posts a modal's form as a browser would: its hidden inputs (the antiforgery token and ids)
    /// with the given fields, to the modal's path.
    /// </summary>
    public async Task<HttpResponseMessage> PostModalAsync(string url, Dictionary<string, string> fields)
    {
        var form = await Client.GetStringAsync(url);
        foreach (Match hidden in Regex.Matches(form, "<input[^>]*type=\"hidden\"[^>]*>"))
        {
            fields.TryAdd(Attribute(hidden.Value, "name"), Attribute(hidden.Value, "value"));
        }
        return await Client.PostAsync(url.Split('?')[0], new FormUrlEncodedContent(fields));
    }

    private static string Attribute(string tag, string name) => Regex.Match(tag, $" {name}=\"([^\"]*)\"").Groups[1].Value;
}
