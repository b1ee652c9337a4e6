/*
 * Posts the material create and edit modals over HTTP and checks what was stored through
 * IMaterialInfoAppService. Supplier and manufacturer are picked from select lists of stored rows,
 * so every posted form reuses the ids of a material the fixture made.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.MaterialManagement.Infos;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public class MaterialPageTests : IClassFixture<HostFactory>
{
    private const string CreateModal = "/MaterialManagement/Infos/MaterialInfo/CreateModal";
    private readonly HostFactory _host;

    public MaterialPageTests(HostFactory host)
    {
        _host = host;
    }

    /// <summary>
    /// Builds a full posted form whose supplier and manufacturer ids come from the given material,
    /// so they always name rows that exist; only the code changes between calls.
    /// </summary>
    private Dictionary<string, string> Form(string code, MaterialInfo supplierAndManufacturerOf) => new()
    {
        ["ViewModel.Code"] = code, ["ViewModel.Name"] = "Bolt", ["ViewModel.Model"] = "M8", ["ViewModel.Unit"] = "pc",
        ["ViewModel.SupplierId"] = supplierAndManufacturerOf.SupplierId.ToString(),
        ["ViewModel.ManufacturerId"] = supplierAndManufacturerOf.ManufacturerId.ToString(),
        ["ViewModel.AlarmCount"] = "1", ["ViewModel.CheckNoticeCount"] = "2"
    };

    [Fact]
    public async Task A_material_is_created_with_a_stored_supplier_and_manufacturer_then_edited()
    {
        var stored = await _host.CreateMaterialAsync();
        var form = await _host.Client.GetStringAsync(CreateModal);
        // The create form's supplier select must offer the stored supplier as a plain, unselected
        // option.
        Assert.Contains($"<option value=\"{stored.SupplierId}\">", form);

        Assert.Equal(HttpStatusCode.NoContent, (await _host.PostModalAsync(CreateModal, Form("NEW-1", stored))).StatusCode);
        var created = (await _host.GetService<IMaterialInfoAppService>().GetAllListAsync()).Items.Single(m => m.Code == "NEW-1");
        Assert.Equal(stored.SupplierId, created.SupplierId);

        var editModal = "/MaterialManagement/Infos/MaterialInfo/EditModal?id=" + created.Id;
        // On the edit form the material's own manufacturer comes preselected.
        Assert.Contains($"<option selected=\"selected\" value=\"{stored.ManufacturerId}\">", await _host.Client.GetStringAsync(editModal));
        Assert.Equal(HttpStatusCode.NoContent, (await _host.PostModalAsync(editModal, Form("NEW-2", stored))).StatusCode);
        // Reopening the edit modal must show the posted code NEW-2, so the edit was saved and not
        // only accepted.
        Assert.Contains("value=\"NEW-2\"", await _host.Client.GetStringAsync(editModal));
    }

    [Fact]
    public async Task A_create_with_an_empty_code_answers_400_with_its_message_and_stores_nothing()
    {
        var stored = await _host.CreateMaterialAsync();
        var response = await _host.PostModalAsync(CreateModal, Form("", stored));

        // An empty code fails validation: the answer is 400 and carries the field's message in its
        // body.
        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Contains("The Code field is required.", await response.Content.ReadAsStringAsync());
        Assert.DoesNotContain((await _host.GetService<IMaterialInfoAppService>().GetAllListAsync()).Items, m => m.Name == "Bolt");
    }
}
