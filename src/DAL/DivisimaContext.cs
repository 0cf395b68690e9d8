/*
 * EF Core context exposing the brand table; each new instance opens the local SQLite file
 * divisima.db on its own.
 */
using Divisima.DAL.Entities;
using Microsoft.EntityFrameworkCore;

namespace Divisima.DAL.EntityFramework;

public class DivisimaContext : DbContext
{
    public DbSet<Brand> Brands => Set<Brand>();

    protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseSqlite("Data Source=divisima.db");
}
