/*
 * Book entity whose library is an optional reference that doesn't load lazily.
 */
namespace Kolokwium1.Models;

public class Ksiazka
{
    public int KsiazkaID { get; set; }
    public string Tytul { get; set; }
    public Biblioteka Biblioteka { get; set; }
}
