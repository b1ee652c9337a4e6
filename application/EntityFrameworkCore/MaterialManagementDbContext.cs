/*
 * Entity Framework Core context for the material module. The app services take it by injection and
 * read and save every material, supplier, manufacturer and movement through it. Each set property
 * calls Set<T>() on every access instead of keeping a field.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Infos;
using Zalvotia.Ics.MaterialManagement.Records;

namespace Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;

public class MaterialManagementDbContext : DbContext
{
    public DbSet<MaterialInfo> MaterialInfos => Set<MaterialInfo>();
    public DbSet<MaterialSupplier> MaterialSuppliers => Set<MaterialSupplier>();
    public DbSet<MaterialManufacturer> MaterialManufacturers => Set<MaterialManufacturer>();
    public DbSet<MaterialRecord> MaterialRecords => Set<MaterialRecord>();
    public DbSet<MaterialConsumeRecord> MaterialConsumeRecords => Set<MaterialConsumeRecord>();
    public DbSet<MaterialInventoryDetail> MaterialInventoryDetails => Set<MaterialInventoryDetail>();

    public MaterialManagementDbContext(DbContextOptions<MaterialManagementDbContext> options) : base(options)
    {
    }
}
