/*
 * Stores name–value pairs in a Hashtable for text substitution. Enumerating yields only the names,
 * in no defined order, and the indexer returns the value as a string.
 */
using System.Collections;

namespace NORSATIX.Isor.Common.Pdf
{
    /// <summary>
    /// Parametry tabulky
    /// </summary>
    public class Parametry : IEnumerable
    {
        private Hashtable hs;

        public string this[string val]
        {
            get
            {
                // A missing name yields null from the Hashtable, so ToString throws
                // NullReferenceException.
                return hs[val].ToString();
            }
        }

        public Parametry()
        {
            hs = new Hashtable();
        }

        public void PridejParametr(string nazev, string hodnota)
        {
            // Adding a name that is already present throws, as Hashtable.Add does for duplicate
            // keys.
            hs.Add(nazev, hodnota);
        }

        public void OdeberParametr(string nazev)
        {
            hs.Remove(nazev);
        }

        public IEnumerator GetEnumerator()
        {
            return hs.Keys.GetEnumerator();
        }
    }
}
