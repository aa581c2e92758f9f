/*
 * Serves pages that list, add and delete Ksiazki through the injected MyDbContext. GET actions
 * read from the context and render a view. POST actions save changes and redirect to Index. Adding
 * links a book to a Biblioteka picked from a select list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Kolokwium1.Models;
using Microsoft.AspNetCore.Mvc.Razor.Internal;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kolokwium1.Controllers;


public class KsiazkaController : Controller
{
    private readonly MyDbContext dbContext;
    
    public KsiazkaController(MyDbContext dbContext)
    {
        this.dbContext = dbContext;
    }



    public IActionResult Index()
    {
        var model = dbContext.Ksiazki.ToList();
        return View(model);
    }

    public IActionResult Add()
    {
        var model = dbContext.Biblioteki.ToList();
        List<SelectListItem> selectList = new();
        
        // Each option shows name and address, e.g. "Central: Main St 1", and its value is the
        // BibliotekaId as text, which the POST Add binds back to an int.
        foreach (Biblioteka b in model)
        {
            string value = b.BibliotekaId.ToString();
            string text = b.Nazwa + ": " + b.Adres;
            selectList.Add(new SelectListItem(text, value));
        }
        
        ViewBag.Biblioteki = selectList;
        return View("Add");
    }

    [HttpPost]
    [ValidateAntiForgeryToken]
    public IActionResult Add(Ksiazka ksiazka,int biliotekaID)
    {

        var biblioteka = dbContext.Biblioteki.FirstOrDefault(i => i.BibliotekaId == biliotekaID);
        // An id that matches no library leaves the book's Biblioteka unset rather than failing.
        if (biblioteka !=null)
        {
            ksiazka.Biblioteka = biblioteka;
        }

        if (ksiazka != null)
        {
           dbContext.Ksiazki.Add(ksiazka);
           dbContext.SaveChanges();
        }
        
        return RedirectToAction("Index");

    }


    public IActionResult Delete(int id)
    {
        var model = dbContext.Ksiazki.AsNoTracking().FirstOrDefault(b => b.KsiazkaID == id);

        return View("Delete", model);
    }

    [HttpPost] 
    [ValidateAntiForgeryToken]
    public IActionResult Delete(Ksiazka ksiazka,string choose, int id)
    {   
        var model = dbContext.Ksiazki.AsNoTracking().FirstOrDefault(i => i.KsiazkaID == id);

        
        // Only the exact value "yes" deletes; any other choice or an unknown id just redirects.
        // Remove attaches the untracked entity as Deleted.
        if (choose == "yes" && model != null)
        {
            dbContext.Ksiazki.Remove(model);
            dbContext.SaveChanges();            
        }
        return RedirectToAction("Index");
    }

}
