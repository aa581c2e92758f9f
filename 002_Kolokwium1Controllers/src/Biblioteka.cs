/*
 * Library entity for the second program; it holds no books.
 */
namespace Kolokwium1.Models;

public class Biblioteka
{
    public int BibliotekaId { get; set; }
    public string Nazwa { get; set; }
    public string Adres { get; set; }
}
