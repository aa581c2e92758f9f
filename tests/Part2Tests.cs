/*
 * Tests the second program's controller through its constructor-given context on a separate SQLite
 * file, checking the library choices, book linking and yes/no delete.
 */
extern alias Part2;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.EntityFrameworkCore;
using Part2::Kolokwium1.Controllers;
using Part2::Kolokwium1.Models;
using Xunit;

public class Part2Tests
{
    // A new context a call, as the program has one a request.
    static MyDbContext Db() =>
        new(new DbContextOptionsBuilder<MyDbContext>().UseSqlite("Data Source=part2.db").Options);

    public Part2Tests() => Db().Database.EnsureCreated();

    [Fact]
    public void AddOffersLibrariesAndLinksTheChosenOne()
    {
        var items = (List<SelectListItem>)((ViewResult)new KsiazkaController(Db()).Add()).ViewData["Biblioteki"];
        // Only the seeded libraries exist, so the values are exactly keys 1 and 2, and each text
        // reads Nazwa: Adres.
        Assert.Equal(["1", "2"], items.Select(i => i.Value));
        Assert.Equal("Miejska: Rynek 1", items[0].Text);

        var title = Guid.NewGuid().ToString();
        new KsiazkaController(Db()).Add(new Ksiazka { Tytul = title }, 2);
        // Library 99 is missing, so this book is stored unlinked.
        new KsiazkaController(Db()).Add(new Ksiazka { Tytul = title + "?" }, 99);
        Assert.Contains((List<Ksiazka>)((ViewResult)new KsiazkaController(Db()).Index()).Model, k => k.Tytul == title);
        // Ordering by title puts title before title + "?", and the nullable projection gives null
        // for the unlinked book, hence [2, null].
        var libraries = Db().Ksiazki.Where(k => k.Tytul.StartsWith(title)).OrderBy(k => k.Tytul)
            .Select(k => (int?)k.Biblioteka.BibliotekaId);
        Assert.Equal([2, null], libraries);
    }

    [Fact]
    public void DeleteRemovesOnlyOnYes()
    {
        var book = new Ksiazka { Tytul = "do usuniecia" };
        new KsiazkaController(Db()).Add(book, 1);
        var count = Db().Ksiazki.Count();

        // Deleting id -1 or answering no must leave the count unchanged; only yes with a real id
        // removes one row.
        new KsiazkaController(Db()).Delete(null, "yes", -1);
        new KsiazkaController(Db()).Delete(null, "no", book.KsiazkaID);
        Assert.Equal(count, Db().Ksiazki.Count());
        new KsiazkaController(Db()).Delete(null, "yes", book.KsiazkaID);
        Assert.Equal(count - 1, Db().Ksiazki.Count());
    }
}
