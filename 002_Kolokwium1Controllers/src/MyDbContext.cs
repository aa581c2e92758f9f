/*
 * Context for the second program: the caller supplies its options, including the SQLite file, and
 * the model seeds libraries 1 and 2.
 */
using Microsoft.EntityFrameworkCore;

namespace Kolokwium1.Models;

public class MyDbContext : DbContext
{
    public MyDbContext(DbContextOptions<MyDbContext> options) : base(options)
    {
    }

    public DbSet<Ksiazka> Ksiazki { get; set; }
    public DbSet<Biblioteka> Biblioteki { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Keys are given by hand because HasData requires them.
        modelBuilder.Entity<Biblioteka>().HasData(
            new Biblioteka { BibliotekaId = 1, Nazwa = "Miejska", Adres = "Rynek 1" },
            new Biblioteka { BibliotekaId = 2, Nazwa = "Uniwersytecka", Adres = "Polna 2" });
    }
}
