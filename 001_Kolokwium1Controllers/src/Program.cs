/*
 * Creates the database file first, then serves MVC routes that default to Ksiazka/Index.
 */
using Pri;

using (var db = new DBContext())
{
    db.Database.EnsureCreated();
}

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
var app = builder.Build();
app.MapControllerRoute("default", "{controller=Ksiazka}/{action=Index}/{id?}");
app.Run();
