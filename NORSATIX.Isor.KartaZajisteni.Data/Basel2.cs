/*
 * Holds one row of the BASEL_II table, keyed by ID_BASEL_II, for a collateral code and a process,
 * and loads and saves it through the mapping attributes of the base entity. Three setters raise
 * the shared mIsChanged flag only when the value really differs. The Basel II flag is stored as an
 * int column and exposed as a bool and as a display string. The Clone overloads build a new entity
 * from this one's connections and language, then copy its values through the same setters.
 */
namespace NORSATIX.Isor.KartaZajisteni.Data
{
    using System;
    using System.Data.SqlClient;
    using System.Linq;

    using cz.belletix.db;

    using NORSATIX.Isor.Common.Data;
    using NORSATIX.Isor.Common.Utils;
    using NORSATIX.Isor.KartaZajisteni.Common;
    using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
    
    /// <summary>
    /// The loaded list and the single row both map to the same table and key column.
    /// </summary>
    [MapTableLoadList("BASEL_II", "ID_BASEL_II")]
    [MapTable("BASEL_II", "ID_BASEL_II")]
    public class Basel2 : KZ_ZakladniEntitaSimple
    {
        public string kodZajisteni;
        public long idProcesu;

        [MandatoryProperty]
        [MapColumn("KOD_ZAJISTENI")]
        public string KodZajisteni
        {
            get
            {
                return this.kodZajisteni;
            }

            set
            {
                // mIsChanged only ever moves from false to true here, so setting an equal value
                // never clears a change made earlier; PorovnejStringy returning 0 counts as equal.
                this.mIsChanged = this.mIsChanged || (HelperCommon.PorovnejStringy(value, this.kodZajisteni) != 0);
                this.kodZajisteni = value;
            }
        }

        /// <summary>
        /// ID_PROCESU
        /// </summary>
        [MapColumn("ID_PROCESU")]
        [MandatoryProperty]
        public long IdProcesu
        {
            get
            {
                return this.idProcesu;
            }

            set
            {
                this.mIsChanged = this.mIsChanged || !(value == this.idProcesu);
                this.idProcesu = value;
            }
        }

        /// <summary>
        /// These auto-properties, like IdUzivatele, do not touch mIsChanged, so changing only them
        /// leaves the change flag as it was.
        /// </summary>
        [MapColumn("KOD_PROCESU")]
        [MandatoryProperty]
        public string KodProcesu { get; set; }

        [MandatoryProperty]
        [MapColumn("STAV_PROCESU")]
        public string StavProcesu { get; set; }

        private int zajisteniPlniBasel2;
        /// <summary>
        /// The mapped column is this int wrapper, and its setter does not mark the entity as
        /// changed; code outside the mapping should use the bool property below.
        /// </summary>
        [MandatoryProperty]
        [MapColumn("ZAJISTENI_PLNI_BASEL_II")]
        protected int ZajisteniPlniBasel2Wrap
        {
            get
            {
                return this.zajisteniPlniBasel2;
            }

            set
            {
                this.zajisteniPlniBasel2 = value;
            }
        }
        public bool ZajisteniPlniBasel2
        {
             get
             {
                 return HelperCommon.IntToBool(this.zajisteniPlniBasel2);
             }

             set
             {
                 // The comparison is made in bool terms: with 1 stored, setting true gives no
                 // change, and setting false marks a change and stores BoolToInt(false).
                 this.mIsChanged = mIsChanged || (value != HelperCommon.IntToBool(this.zajisteniPlniBasel2));
                 this.zajisteniPlniBasel2 = HelperCommon.BoolToInt(value);
             }
        }

        public string ZajisteniPlniBasel2Displayed
        {
            get
            {
                return Ciselnik_AnoNe.FromBoolToString(this.ZajisteniPlniBasel2); 
            }
        }

        [MapColumn("ID_UZIVATELE")]
        [MandatoryProperty]
        public long IdUzivatele { get; set; }
        
        protected Basel2() : base()
        {

        }
        
        public Basel2(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage) 
            : base(db_dravidor, db, codeLanguage)
        {
        }

        public Basel2(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id)
        {
        }

        private Basel2(Basel2 from) : base(from.DRAVIDOR, from.DbLibWrapper, from.CodeLanguage)
        {
            this.copyProperties(from);
        }

        private Basel2(Basel2 from, DBLib_Wrapper DbLibWrapper) : base(from.DRAVIDOR, DbLibWrapper, from.CodeLanguage)
        {
            this.copyProperties(from);
        }

        /// <summary>
        /// Values go through the public setters, so on a fresh clone any IdProcesu other than 0
        /// already sets mIsChanged; KodZajisteni is not among the copied values.
        /// </summary>
        private void copyProperties(Basel2 from)
        {
            this.IdProcesu = from.IdProcesu;
            this.IsActive = from.IsActive;
            this.KodProcesu = from.KodProcesu;
            this.StavProcesu = from.StavProcesu;
            this.ZajisteniPlniBasel2 = from.ZajisteniPlniBasel2;
            this.IdUzivatele = from.IdUzivatele;
        }

        /// <summary>
        /// This hides the inherited method with a compile-time error for calls bound to Basel2,
        /// while calls already bound in base classes still reach the base method.
        /// </summary>
        [Obsolete("Basel2 se takto ukládat nebude", true)]
        public new long SaveToSingleTable(bool saveAlways, long iDUser)
        {
            return 0L;
        }
       
        /// <summary>
        /// The clone uses the given wrapper but keeps this entity's DRAVIDOR and language.
        /// </summary>
        public Basel2 Clone(DBLib_Wrapper dbLibWrapper)
        {
            Basel2 clone = new Basel2(this, dbLibWrapper);
            return clone;
        }

        /// <summary>
        /// The clone reuses this entity's DRAVIDOR, DbLibWrapper and CodeLanguage.
        /// </summary>
        public Basel2 Clone()
        {
            Basel2 clone = new Basel2(this);
            return clone;
        }
    }
}
