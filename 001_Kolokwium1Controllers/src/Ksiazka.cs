/*
 * Book entity whose virtual bilioteka reference loads lazily through proxies.
 */
namespace Kolokwium1.Models
{
    public class Ksiazka
    {
        public int Id { get; set; }
        public string Tytul { get; set; }
        public virtual Biblioteka bilioteka { get; set; }
    }
}
