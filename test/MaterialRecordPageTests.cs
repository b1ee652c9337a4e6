/*
 * Exercises the material record pages over HTTP: the list page with its filter and script, and the
 * create, edit and check modals, whose effect on the material's count is read back through the
 * fixture. Records are found the way the page's index.js finds them, by posting a filter to the
 * get-list API. Counts trace as 10 + 5 = 15 on create, 15 − 5 + 2 = 12 when the edit changes 5 to
 * 2, and still 12 after the check, which must not move the count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.MaterialManagement.Infos;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public class MaterialRecordPageTests : IClassFixture<HostFactory>
{
    private const string Pages = "/MaterialManagement/Records/MaterialRecord/";
    private readonly HostFactory _host;

    public MaterialRecordPageTests(HostFactory host)
    {
        _host = host;
    }

    // The records list as index.js reads it.
    private async Task<JsonElement[]> ListAsync(object filter)
    {
        // The filter goes as a JSON body; only the answer's items array is kept, as raw elements
        // read later by JSON names such as id and count.
        var response = await _host.Client.PostAsJsonAsync("/api/app/material-record/get-list", filter);
        return (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("items").EnumerateArray().ToArray();
    }

    [Fact]
    public async Task The_list_page_shows_the_filter_with_the_stored_materials_and_serves_its_script()
    {
        var material = await _host.CreateMaterialAsync();

        var page = await _host.Client.GetStringAsync(Pages);
        // The filter's material select lists each stored material by id, showing its name.
        Assert.Contains($"<option value=\"{material.Id}\">{material.Name}</option>", page);
        Assert.Contains("<option value=\"Checked\">", page);
        // The script is served under /Pages plus the page path and must call the get-list API.
        Assert.Contains("/api/app/material-record/get-list", await _host.Client.GetStringAsync("/Pages" + Pages + "index.js"));
    }

    [Fact]
    public async Task A_record_is_created_edited_and_checked_in_its_modals_moving_the_count_once()
    {
        var material = await _host.CreateMaterialAsync(10);
        var createModal = Pages + "CreateModal?materialId=" + material.Id;
        // A new record's time defaults to a datetime-local value shaped yyyy-MM-ddTHH:mm; the
        // digits themselves are not checked.
        Assert.Matches("name=\"ViewModel.RecordTime\" type=\"datetime-local\" value=\"[0-9-]{10}T[0-9]{2}:[0-9]{2}\"",
            await _host.Client.GetStringAsync(createModal));
        var created = await _host.PostModalAsync(createModal, new()
        {
            ["ViewModel.Count"] = "5", ["ViewModel.Agent"] = "ann", ["ViewModel.RecordTime"] = "2026-12-01T08:30"
        });
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        Assert.Equal(15, await _host.CurrentCountAsync(material.Id));

        var id = (await ListAsync(new { materialId = material.Id })).Single().GetProperty("id").GetString();
        var editModal = Pages + "EditModal?id=" + id;
        var supplierName = (await _host.GetService<IMaterialInfoAppService>().GetAsync(material.Id)).SupplierName;
        // The edit form shows the supplier name of the record's material, fetched here from the
        // material service.
        Assert.Contains(supplierName, await _host.Client.GetStringAsync(editModal));
        var edited = await _host.PostModalAsync(editModal, new()
        {
            ["ViewModel.Count"] = "2", ["ViewModel.Agent"] = "ann", ["ViewModel.RecordTime"] = "2026-12-01T08:30"
        });
        Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
        Assert.Equal(12, await _host.CurrentCountAsync(material.Id));

        var checkModal = Pages + "CheckModal?id=" + id;
        Assert.Equal(HttpStatusCode.NoContent, (await _host.PostModalAsync(checkModal, new()
        {
            ["ViewModel.CheckedState"] = "Checked", ["ViewModel.CheckedTime"] = "2026-12-02T09:00", ["ViewModel.CheckedContent"] = "ok"
        })).StatusCode);
        Assert.Equal(12, await _host.CurrentCountAsync(material.Id));
        // After the check no record of this material is UnChecked, and the only Checked one keeps
        // the edited count 2 and the posted content.
        Assert.Empty(await ListAsync(new { materialId = material.Id, checkedState = "UnChecked" }));
        var record = (await ListAsync(new { materialId = material.Id, checkedState = "Checked" })).Single();
        Assert.Equal(("ok", 2), (record.GetProperty("checkedContent").GetString(), record.GetProperty("count").GetDouble()));
    }
}
