/*
 * Abstract base for record types read by their CIS_ID key, with validity-range columns and a
 * DisplayField text for the GUI. It re-declares the inherited save members and LastModified under
 * `new` with error-level Obsolete attributes, so code that holds a ZakladniCiselnik reference
 * cannot call them. Lists come from the DejCiselnik overloads, which all funnel into
 * ZakladniEntita.GetObjectList. Each row there is built through a reflection activator that calls
 * the (DBLib_Wrapper, String) constructor of the concrete type.
 */
using cz.belletix.db.Mapping;
using NORSATIX.Isor.Common.Data.Mapping;
using NORSATIX.Isor.Common.Utils;
using System;
using System.Collections.Generic;

namespace NORSATIX.Isor.Common.Data
{
    public abstract class ZakladniCiselnik : ZakladniEntita
    {
        private DateTime platnostOd;
        private DateTime platnostDo;

        #region Id

        /// <summary>
        /// Maps Id to column CIS_ID but keeps the same inherited mID backing field, so base code
        /// that reads mID sees the same key.
        /// </summary>
        [MapColumn("CIS_ID")]
        public override Int64 Id { get { return mID; } set { mID = value; } }

        #endregion

        [MapColumn("PLATNOST_OD")]
        public DateTime PlatnostOd { get { return this.platnostOd; } set { this.platnostOd = value; } }

        [MapColumn("PLATNOST_DO")]
        public DateTime PlatnostDo { get { return this.platnostDo; } set { this.platnostDo = value; } }

        /// <summary>
        /// Atribut tabulky (Field in DB) určený k zobrazení v GUI jako text.
        /// </summary>
        public abstract String DisplayField { get; }

        protected virtual String OrderedBy { get { return null; } }

        /// <summary>
        /// Hides the inherited LastModified; because the Obsolete error flag is true, any use
        /// through this static type fails to compile.
        /// </summary>
        [Obsolete("...", true)]
        new public DateTime LastModified { get; protected set; }


        #region construct

        protected ZakladniCiselnik() : base() { }

        public ZakladniCiselnik(DBLib_Wrapper db, String codeLanguage) : base(db, codeLanguage) { }

        public ZakladniCiselnik(DBLib_Wrapper db, String codeLanguage, Int64 id) : base(db, codeLanguage, id) { }

        #endregion

        #region Save

        /// <summary>
        /// These `new` stubs only hide the base members. A call made through a ZakladniEntita
        /// reference still binds to the base implementation, since hiding does not take part in
        /// virtual dispatch.
        /// </summary>
        [Obsolete("Číselníky se asi takto ukládat nebudou", true)]
        public new Int64 SaveToSingleTable() { return 0; }

        [Obsolete("Číselníky se asi takto ukládat nebudou", true)]
        public new Int64 SaveToSingleTable(Boolean saveAlways, Int64 iDUser) { return 0; }

        [Obsolete("Číselníky se asi takto ukládat nebudou", true)]
        new public Int64 Save() { return 0; }

        [Obsolete("Číselníky se asi takto ukládat nebudou", true)]
        new public Int64 Save(Int64 iDUser) { return 0; }

        [Obsolete("Číselníky se asi takto ukládat nebudou", true)]
        new public Int64 Save(Boolean saveAlways, Int64 iDUser) { return 0; }

        #endregion

        /// <summary>
        /// The instance overloads supply this object's own DbLibWrapper. The four-argument static
        /// overload passes validOnly false, so inactive rows are included unless a caller uses the
        /// five-argument form.
        /// </summary>
        public List<T> DejCiselnik<T>(String codeLanguage) where T : ZakladniCiselnik
        {
            return DejCiselnik<T>(this.DbLibWrapper, codeLanguage, null, null);
        }

        public List<T> DejCiselnik<T>(String codeLanguage, String @where, String order) where T : ZakladniCiselnik
        {
            return DejCiselnik<T>(this.DbLibWrapper, codeLanguage, @where, order);
        }

        public static List<T> DejCiselnik<T>(DBLib_Wrapper dbLibWrapper, String codeLanguage, String @where, String order) where T : ZakladniCiselnik
        {
            return DejCiselnik<T>(dbLibWrapper, codeLanguage, @where, order, false);
        }

        public static List<T> DejCiselnik<T>(DBLib_Wrapper dbLibWrapper, String codeLanguage, String @where, String order, Boolean validOnly) where T : ZakladniCiselnik
        {
            // The activator needs a public constructor on T taking (DBLib_Wrapper, String); a T
            // without one fails at run time with MissingMethodException on the first row. The
            // first argument to GetObjectList is null because that connection is only used by
            // other activators.
            return ZakladniEntita.GetObjectList<T>(null, dbLibWrapper, () => (T)Activator.CreateInstance(typeof(T), dbLibWrapper, codeLanguage), where, order, validOnly);
        }

        /// <param name="propertyKod"></param>
        /// <param name="propertyPopis"></param>
        /// <param name="notSelectedItemPopis"></param>
        protected static void SetNotSelectedItemProperties(out String propertyKod, out String propertyPopis, String notSelectedItemPopis)
        {
            // A null or empty description yields empty code and description. As declared,
            // cNotSelectedItemKod is String.Empty, so the code is empty in both branches and only
            // the description differs.
            if (String.IsNullOrEmpty(notSelectedItemPopis))
            {
                propertyKod = String.Empty;
                propertyPopis = String.Empty;
            }
            else
            {
                propertyKod = ZakladniEntita.cNotSelectedItemKod;
                propertyPopis = notSelectedItemPopis;
            }
        }
    }
}
