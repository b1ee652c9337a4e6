/*
 * Calls IMaterialRecordAppService directly to check how GetListAsync filters and orders records.
 * Two records of one material, dated January and February, and one of another material are made,
 * and the older one is checked. Each filter by code, name, material, supplier or manufacturer must
 * give just the first material's two records, February first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.MaterialManagement.Enums;
using Zalvotia.Ics.MaterialManagement.Records;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public class ServiceRuleTests : IClassFixture<HostFactory>
{
    private readonly HostFactory _host;

    public ServiceRuleTests(HostFactory host)
    {
        _host = host;
    }

    [Fact]
    public async Task The_records_list_is_narrowed_by_each_filled_field_newest_first()
    {
        var material = await _host.CreateMaterialAsync();
        var other = await _host.CreateMaterialAsync();
        var service = _host.GetService<IMaterialRecordAppService>();
        var older = await service.CreateAsync(new CreateMaterialRecordDto { MaterialId = material.Id, Count = 1, RecordTime = new DateTime(2026, 1, 1) });
        var newer = await service.CreateAsync(new CreateMaterialRecordDto { MaterialId = material.Id, Count = 1, RecordTime = new DateTime(2026, 2, 1) });
        // This record has no RecordTime and belongs to the other material; every filter below must
        // leave it out, which holds only while each fixture material has its own code, name,
        // supplier and manufacturer.
        await service.CreateAsync(new CreateMaterialRecordDto { MaterialId = other.Id, Count = 1 });
        await service.CheckAsync(older.Id, new CheckMaterialRecordDto { CheckedState = MaterialRecordCheckedState.Checked, CheckedContent = "ok" });

        async Task<Guid[]> ListAsync(MaterialRecordFilterDto filter) =>
            (await service.GetListAsync(filter)).Items.Select(r => r.Id).ToArray();

        Assert.Equal(new[] { newer.Id, older.Id }, await ListAsync(new MaterialRecordFilterDto { Code = material.Code }));
        Assert.Equal(new[] { newer.Id, older.Id }, await ListAsync(new MaterialRecordFilterDto { Name = material.Name }));
        Assert.Equal(new[] { newer.Id, older.Id }, await ListAsync(new MaterialRecordFilterDto { MaterialId = material.Id }));
        Assert.Equal(new[] { newer.Id, older.Id }, await ListAsync(new MaterialRecordFilterDto { SupplierId = material.SupplierId }));
        Assert.Equal(new[] { newer.Id, older.Id }, await ListAsync(new MaterialRecordFilterDto { ManufacturerId = material.ManufacturerId }));
        // Filled fields combine: material plus Checked state leaves only the checked older record.
        Assert.Equal(new[] { older.Id }, await ListAsync(new MaterialRecordFilterDto
        {
            MaterialId = material.Id, CheckedState = MaterialRecordCheckedState.Checked
        }));
        var row = (await service.GetListAsync(new MaterialRecordFilterDto { MaterialId = material.Id })).Items[0];
        // List rows carry the material's code and name alongside the record.
        Assert.Equal((material.Code, material.Name), (row.MaterialCode, row.MaterialName));
    }
}
