/*
 * Library entity whose lazily loaded ksiazki list holds its books.
 */
namespace Kolokwium1.Models
{
    public class Biblioteka
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Adres { get; set; }
        public virtual List<Ksiazka> ksiazki { get; set; }
    }
}
