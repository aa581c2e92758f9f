/*
 * EF Core context for the first program, tied to a fixed SQLite file and seeding two libraries
 * into every new database.
 */
using Kolokwium1.Models;
using Microsoft.EntityFrameworkCore;

namespace Pri
{
    public class DBContext : DbContext
    {
        public DbSet<Biblioteka> biblioteka { get; set; }
        public DbSet<Ksiazka> ksiazka { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Lazy loading: the Index view reads each library's books.
            optionsBuilder.UseLazyLoadingProxies().UseSqlite("Data Source=biblioteka.db");
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // HasData rows need explicit keys, and EnsureCreated inserts them only when it builds
            // the schema, so an existing file keeps its rows.
            modelBuilder.Entity<Biblioteka>().HasData(
                new Biblioteka { Id = 1, Nazwa = "Miejska", Adres = "Rynek 1" },
                new Biblioteka { Id = 2, Nazwa = "Uniwersytecka", Adres = "Polna 2" });
        }
    }
}
