/*
 * Handles book pages: Index lists all db.biblioteka records, Add saves a book linked to a
 * biblioteka picked by id, and Delete removes a book only after a confirming form post. Each
 * action opens its own DBContext, and the POST actions redirect back to Index.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using Kolokwium1.Models;
using Pri;

namespace Kolokwium1.Controllers
{
    public class KsiazkaController : Controller
    {
        public IActionResult Index()
        {
            DBContext db = new DBContext();
            var model = db.biblioteka.ToList();
            // Ties the context's lifetime to the response so it is disposed once the request
            // completes.
            Response.RegisterForDispose(db);
            return View(model);
        }

        public IActionResult Add()
        {
            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public IActionResult Add(Ksiazka ksiazka, int biliotekaID)
        {
            DBContext db = new DBContext();
            
            if(ksiazka != null)
            {
                // FirstOrDefault yields null when no biblioteka has that Id, so the book is then
                // saved with no biblioteka set.
                ksiazka.bilioteka = db.biblioteka.Where(p => p.Id == biliotekaID).FirstOrDefault();
                db.ksiazka.Add(ksiazka);
                db.SaveChanges();
            }

            return RedirectToAction("Index");
        }

        public IActionResult Delete(int id)
        {
            DBContext db = new DBContext();
            var model = db.ksiazka.Where(p => p.Id == id).FirstOrDefault();


            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public IActionResult Delete(Ksiazka ksiazka, string choose, int id)
        {
            // Any other submitted choose value skips deletion and only redirects.
            if(choose == "Potwierdz")
            {
                DBContext db = new DBContext();
                // The book is re-read by id, so a missing or already deleted record leaves nothing
                // to remove.
                var model = db.ksiazka.Where(p => p.Id == id).FirstOrDefault();
                if(model != null)
                {
                    db.ksiazka.Remove(model);
                    db.SaveChanges();
                }

            }

            return RedirectToAction("Index");
        }
    }
}
