/*
 * Registers a per-request context on a SQLite file and creates its schema before serving the
 * default Ksiazka route.
 */
using Kolokwium1.Models;
using Microsoft.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddDbContext<MyDbContext>(options => options.UseSqlite("Data Source=kolokwium1.db"));
var app = builder.Build();
// The scoped context is resolved from a short-lived scope.
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<MyDbContext>().Database.EnsureCreated();
}
app.MapControllerRoute("default", "{controller=Ksiazka}/{action=Index}/{id?}");
app.Run();
