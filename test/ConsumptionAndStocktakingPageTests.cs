/*
 * Drives the consumption and stocktaking modals over HTTP on the shared HostFactory host and
 * checks the material's current count after each save. A consumption subtracts its count from the
 * material, and an edit moves the count only by the change: 10 − 3 = 7, then editing 3 to 4 takes
 * one more, giving 6. A stocktaking form opens with BeforeCount and AfterCount at the material's
 * count. Saving it sets the material to AfterCount and stores AfterCount − BeforeCount as the
 * detail's Count (9 − 12 = −3), though 0 was posted. Each test makes its own material and finds
 * its rows by that material's id, so tests sharing the fixture don't see each other's records.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Xunit;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public class ConsumptionAndStocktakingPageTests : IClassFixture<HostFactory>
{
    private const string Pages = "/MaterialManagement/Records/";
    private readonly HostFactory _host;

    public ConsumptionAndStocktakingPageTests(HostFactory host)
    {
        _host = host;
    }

    [Fact]
    public async Task A_consumption_takes_its_count_from_the_material_and_an_edit_the_difference()
    {
        var material = await _host.CreateMaterialAsync(10);
        var created = await _host.PostModalAsync(Pages + "MaterialConsumeRecord/CreateModal?materialId=" + material.Id, new()
        {
            ["ViewModel.Count"] = "3", ["ViewModel.Agent"] = "ann", ["ViewModel.RecordTime"] = "2026-12-01T08:30"
        });
        // A modal post that saved is expected to answer 204 No Content.
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        Assert.Equal(7, await _host.CurrentCountAsync(material.Id));

        var id = (await _host.GetService<MaterialManagementDbContext>().MaterialConsumeRecords.SingleAsync(r => r.MaterialId == material.Id)).Id;
        var editModal = Pages + "MaterialConsumeRecord/EditModal?id=" + id;
        // The edit form must show the code of the record's material, which is reached through the
        // record's MaterialId.
        Assert.Contains(material.Code, await _host.Client.GetStringAsync(editModal));
        var edited = await _host.PostModalAsync(editModal, new()
        {
            ["ViewModel.Count"] = "4", ["ViewModel.Agent"] = "ann", ["ViewModel.RecordTime"] = "2026-12-01T08:30"
        });
        Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
        Assert.Equal(6, await _host.CurrentCountAsync(material.Id));
    }

    [Fact]
    public async Task A_stocktaking_opens_at_the_current_count_and_sets_the_material_to_the_after_count()
    {
        var material = await _host.CreateMaterialAsync(12);
        var createModal = Pages + "MaterialInventoryDetail/CreateModal?materialId=" + material.Id;
        var form = await _host.Client.GetStringAsync(createModal);
        Assert.Contains("name=\"ViewModel.BeforeCount\" type=\"text\" value=\"12\"", form);
        Assert.Contains("name=\"ViewModel.AfterCount\" type=\"text\" value=\"12\"", form);
        Assert.Contains("name=\"ViewModel.Count\" type=\"text\" value=\"0\"", form);

        var created = await _host.PostModalAsync(createModal, new()
        {
            ["ViewModel.BeforeCount"] = "12", ["ViewModel.AfterCount"] = "9", ["ViewModel.Count"] = "0",
            ["ViewModel.Agent"] = "ann", ["ViewModel.RecordTime"] = "2026-12-01T08:30"
        });
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        Assert.Equal(9, await _host.CurrentCountAsync(material.Id));
        var detail = await _host.GetService<MaterialManagementDbContext>().MaterialInventoryDetails.SingleAsync(d => d.MaterialId == material.Id);
        // The posted Count of 0 is replaced by the difference the server works out.
        Assert.Equal(-3, detail.Count);

        var edited = await _host.PostModalAsync(Pages + "MaterialInventoryDetail/EditModal?id=" + detail.Id, new()
        {
            ["ViewModel.BeforeCount"] = "12", ["ViewModel.AfterCount"] = "14", ["ViewModel.Count"] = "0",
            ["ViewModel.Agent"] = "ann", ["ViewModel.RecordTime"] = "2026-12-01T08:30"
        });
        Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
        // Editing AfterCount to 14 sets the material to 14 outright, not to 9 plus a difference.
        Assert.Equal(14, await _host.CurrentCountAsync(material.Id));
    }
}
