/*
 * Holds a user mapped by CommonUserDirectory.GetUser. DisplayField and ToString both return
 * UzivatelskeJmeno, which may be null.
 */
using System;

namespace NORSATIX.Isor.KartaZajisteni.Common
{
    public class Uzivatel
    {
        public Int64 Id { get; set; }
        public String UzivatelskeJmeno { get; set; }
        public String Email { get; set; }

        public string DisplayField => ToString();

        public override string ToString() => UzivatelskeJmeno;
    }
}
