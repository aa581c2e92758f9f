/*
 * Tests the first program's KsiazkaController against its real SQLite file; the Part1 alias keeps
 * its types apart from the second program's same-named ones.
 */
extern alias Part1;
using Microsoft.AspNetCore.Mvc;
using Part1::Kolokwium1.Controllers;
using Part1::Kolokwium1.Models;
using Part1::Pri;
using Xunit;

public class Part1Tests
{
    /// <summary>
    /// The controller gets a bare HttpContext instead of running inside a host.
    /// </summary>
    readonly KsiazkaController controller = new() { ControllerContext = new() { HttpContext = new Microsoft.AspNetCore.Http.DefaultHttpContext() } };

    public Part1Tests() => new DBContext().Database.EnsureCreated();

    [Fact]
    public void AddedBookIsListedUnderItsLibrary()
    {
        // A fresh GUID title keeps matches unique, since the database file outlives each run.
        var title = Guid.NewGuid().ToString();
        controller.Add(new Ksiazka { Tytul = title }, 2);
        // Library 99 doesn't exist, but the book must still be saved with no library.
        controller.Add(new Ksiazka { Tytul = title + "?" }, 99);

        var libraries = (List<Biblioteka>)((ViewResult)controller.Index()).Model;
        Assert.Contains(libraries.Single(b => b.Id == 2).ksiazki, k => k.Tytul == title);
        Assert.Null(new DBContext().ksiazka.Single(k => k.Tytul == title + "?").bilioteka);
    }

    [Fact]
    public void DeleteRemovesOnlyOnConfirm()
    {
        var book = new Ksiazka { Tytul = "do usuniecia" };
        controller.Add(book, 1);
        Ksiazka Shown(int id) => (Ksiazka)((ViewResult)controller.Delete(id)).Model;

        Assert.Equal(book.Tytul, Shown(book.Id).Tytul);
        Assert.Null(Shown(-1));
        // Only Potwierdz removes the book and Anuluj keeps it; confirming again after removal must
        // still redirect.
        controller.Delete(null, "Anuluj", book.Id);
        Assert.NotNull(Shown(book.Id));
        controller.Delete(null, "Potwierdz", book.Id);
        Assert.Null(Shown(book.Id));
        Assert.IsType<RedirectToActionResult>(controller.Delete(null, "Potwierdz", book.Id));
    }
}
