/*
 * Represents one row of the POSKYTOVATEL table: a partner tied to a zajištění record through
 * ZajisteniId, valid from PlatnostOd and optionally until PlatnostDo. The mapping attributes let
 * the base entity load and save it. Each mapped setter raises the inherited change flag. The
 * Partner join object is fetched from the subject directory by IdPartner, and a load counts as
 * failed when that partner cannot be found. Clones copy the in-memory values onto a new instance,
 * optionally bound to another database wrapper. DejPopisZmen uses reflection to compare two
 * instances column by column and build a readable change description.
 */
using System;
using System.Linq;
using System.Reflection;

using cz.belletix.db;

using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
	[MapTableAttribute("POSKYTOVATEL", "ID_POSKYTOVATEL")]
    [MapTableLoadListAttribute("POSKYTOVATEL", "ID_POSKYTOVATEL")]
    [Serializable]
	public class Poskytovatel : KZ_ZakladniEntita
	{
		#region Members

        ///<summary>Data Member - Id zajištění - NUMBER (12,0)</summary>
        public Int64? zajisteniId;
        ///<summary>Data Member - id partnera - NUMBER (12, 0)</summary>
        public long idPartner;
        ///<summary>Data Member - Partner</summary>
        private Partner partner;
        ///<summary>Data Member - Platnost od - TIMESTAMP (6)</summary>
        private DateTime platnostOd;
        ///<summary>Data Member - Platnost do - TIMESTAMP (6)</summary>
        private DateTime? platnostDo;

        #endregion Members

		#region Properties

        ///<summary>Property - Id zajištění - NUMBER (12,0)</summary>
        [MapColumnAttribute("ZAJISTENI_ID")]
        [MandatoryPropertyAttribute]
        public Int64? ZajisteniId
        {
            get { return zajisteniId; }
            // The flag is sticky: once any setter sees a different value it stays true, so setting
            // a value back to its original does not clear it.
            set { mIsChanged = mIsChanged || (value != zajisteniId); zajisteniId = value; }
        }

        ///<summary>Property - id partnera - NUMBER (12, 0)</summary>
        [MapColumnAttribute("ID_PARTNERA")]
        [MandatoryPropertyAttribute]
        public long IdPartner
        {
            get { return idPartner; }
            set { mIsChanged = mIsChanged || (value != idPartner); idPartner = value; }
        }
        ///<summary>JoinObject - Partner</summary>
        public Partner Partner
        {
            get
            {
                // Reloads when nothing is cached or the cached partner belongs to another id, so
                // changing IdPartner makes the next read fetch the new partner; e.g. a cached
                // partner with Id 5 while idPartner is 7 triggers a lookup for 7.
                if (object.ReferenceEquals(null, partner) || partner.Id != idPartner)
                {
                    // If the lookup returns null, the null check above stays true and every later
                    // read repeats the lookup.
                    partner = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, idPartner, "KZ");
                }
                return partner;
            }
        }

        public string DisplayName
        {
            get
            {
                // Partner returns null when the directory has no partner for IdPartner, and
                // reading DisplayField then throws a NullReferenceException.
                return Partner.DisplayField;
            }
        }
        ///<summary>Property - Platnost od - TIMESTAMP (6)</summary>
        [MapColumnAttribute("PLATNOST_OD")]
        [MandatoryPropertyAttribute]
        public DateTime PlatnostOd
        {
            get { return platnostOd; }
            set { mIsChanged = mIsChanged || (value != platnostOd); platnostOd = value; }
        }

        ///<summary>Property - Platnost do - TIMESTAMP (6)</summary>
        [MapColumnAttribute("PLATNOST_DO")]
        public DateTime? PlatnostDo
        {
            get { return platnostDo; }
            // Nullable dates are compared through the helper instead of !=, and any nonzero result
            // counts as a change.
            set { mIsChanged = mIsChanged || (HelperCommon.PorovnejDateTimeNullable(value, platnostDo) != 0); platnostDo = value; }
        }


        #endregion Properties

		#region Constructors

        protected Poskytovatel()
            : base()
        {
            // do not remove, protected default constructor (need for DataHelper!!!)
        }

        /// <summary>
        /// Vytvori novou instanci objektu.
        /// </summary>
        public Poskytovatel(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }

        /// <summary>
        /// Naplni instanci objektu daty. 
        /// </summary>
        public Poskytovatel(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id)
        {
        }

        /// <summary>
        /// Vytvori novou instanci objektu a prekopiruje v pameti data.
        /// </summary>
        private Poskytovatel(Poskytovatel originalniPoskytovatel)
            : base(originalniPoskytovatel.DRAVIDOR, originalniPoskytovatel.DbLibWrapper, originalniPoskytovatel.CodeLanguage)
        {
            copyProperties(originalniPoskytovatel);
        }

        /// <summary>
        /// Same copy, but the clone uses the given wrapper while keeping the original's DRAVIDOR
        /// and language code.
        /// </summary>
        private Poskytovatel(Poskytovatel originalniPoskytovatel, DBLib_Wrapper DbLibWrapper)
            : base(originalniPoskytovatel.DRAVIDOR, DbLibWrapper, originalniPoskytovatel.CodeLanguage)
        {
            copyProperties(originalniPoskytovatel);
        }

        /// <summary>
        /// Copies Id, IdPartner, IsActive and both validity dates. The cached partner is not
        /// copied, so the clone's Partner getter fetches it on first read.
        /// </summary>
        private void copyProperties(Poskytovatel from)
        {
            this.Id = from.Id;
            this.IdPartner = from.IdPartner;
            this.IsActive = from.IsActive;
            this.PlatnostDo = from.PlatnostDo;
            this.PlatnostOd = from.PlatnostOd;
        }

        #endregion Constructors

        #region Methods
        protected override void NactiZavisleObjekty()
        {
            base.NactiZavisleObjekty();

            // Dependent objects are resolved only after the base load has succeeded.
            if (!this.IsLoaded) return;

            // The partner is fetched eagerly so that a missing one is caught at load time: the
            // error goes to mLastError and the entity is marked not loaded.
            partner = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, idPartner, "KZ");
            if (object.ReferenceEquals(null, partner))
            {
                mLastError = new Exception(string.Format("Partner (Id={0}) is not loaded.", idPartner));
                mIsLoaded = false;
            }
        }

        public override long Save()
        {
            // Both overloads save to the single mapped table; this one passes 0 as the user id.
            return this.SaveToSingleTable(true, 0);
        }

        public override long Save(long iDUser)
        {
            return this.SaveToSingleTable(true, iDUser);
        }

        public Poskytovatel Clone(DBLib_Wrapper dbLibWrapper)
        {
            Poskytovatel po = new Poskytovatel(this, dbLibWrapper);
            return po;
        }

        public Poskytovatel Clone()
        {
            Poskytovatel po = new Poskytovatel(this);
            return po;
        }

        /// <summary>
        /// Returns true for the column names that DejPopisZmen leaves out of the comparison.
        /// </summary>
        private bool JeVNeporovnavanych(string str)
        {
            if (HelperCommon.PorovnejStringy(str, "LASTMODIFIED") == 0 ||
                HelperCommon.PorovnejStringy(str, "ISACTIVE") == 0 ||
                HelperCommon.PorovnejStringy(str, "ZAJISTENI_ID") == 0 ||   // nepotřebuji porovnávat, protože pro růžná zajištění mohou (a nutně nemusí) být stejné tyto hodnoty
                HelperCommon.PorovnejStringy(str, "ID_PARTNERA") == 0       // namísto porovnání těchto hodnot porovnám tabulku partner
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the mapped columns, including inherited ones, drops the excluded ones and adds a
        /// synthetic partner entry bound to IdPartner. A null first argument produces a "nový
        /// záznam" header and a null second argument an "odstraněný záznam" header; both null gives
        /// "". If no column differs, the result is "" even though a partner line was prepared.
        /// </summary>
        public string DejPopisZmen(Poskytovatel oldObject, Poskytovatel newObject)
        {
            System.Text.StringBuilder sbResult = new System.Text.StringBuilder();
            System.Text.StringBuilder sbItems = new System.Text.StringBuilder();

            Type type = this.GetType();

            object newValue;
            object oldValue;
            string newString;
            string oldString;

            var dPi = MapColumnAttribute.GetColumnAttributesInclInherited(type)
                .Where(pi => !JeVNeporovnavanych(pi.Key))
                .ToDictionary(pix => pix.Key, pix => pix.Value);

            // Dictionary.Add would throw if a mapped column already used this key.
            string pomocnyKey = "______Partner";
            PropertyInfo zaznamPi = this.GetType().GetProperty("IdPartner");
            dPi.Add(pomocnyKey, zaznamPi);

            bool isOldNull = object.ReferenceEquals(oldObject, null);
            bool isNewNull = object.ReferenceEquals(newObject, null);
            if (isOldNull && isNewNull) return string.Empty;

            string pomocna;

            bool changed = false;
            bool jitToJsMy = false;
            string uvodDoZprávy = string.Empty;

            // Sorting keeps the item lines in a stable order. The partner text always goes into
            // the introductory line ahead of the items, wherever its key sorts.
            foreach (string key in dPi.Keys.OrderBy(x => x))
            {
                newValue = isOldNull ? null : dPi[key].GetValue(oldObject, null);
                oldValue = isNewNull ? null : dPi[key].GetValue(newObject, null);

                // jitToJsMy makes sure the partner branch runs only once.
                if (!jitToJsMy && HelperCommon.PorovnejStringy(key, pomocnyKey) == 0)
                {
                    jitToJsMy = true;
                    NastavStringHodnoty(newValue, oldValue, "ID_PARTNER", out oldString, out newString);

                    if (HelperCommon.PorovnejStringy(oldString, newString) != 0)
                    {
                        changed = true;
                        // When only one side exists, the text of the present side is shown with no
                        // arrow.
                        uvodDoZprávy = string.Format("{0} - {1} : {2}", Environment.NewLine, "Partner", (isNewNull ? oldString : newString));
                    }
                    else
                    {
                        // When the partner is unchanged, the introductory line still names it,
                        // using text looked up from its id.
                        uvodDoZprávy = string.Format("{0} - {1} : {2}", Environment.NewLine, "Partner", DejStringHodnotuPartnera((long)newValue));
                    }

                    continue;
                }

                NastavStringHodnoty(newValue, oldValue, key, out oldString, out newString);

                if (HelperCommon.PorovnejStringy(oldString, newString) != 0 || HelperCommon.PorovnejStringy(key, pomocnyKey) == 0)
                {
                    changed = true;

                    pomocna = dPi[key].Name;
                    // Strips a trailing cWrapPostfixString, matched ignoring case, so the property
                    // is listed under its name without that postfix.
                    pomocna = pomocna.EndsWith(cWrapPostfixString, StringComparison.InvariantCultureIgnoreCase) ?
                    pomocna.Remove(pomocna.LastIndexOf(cWrapPostfixString)) : pomocna;

                    if (isOldNull || isNewNull)
                    {
                        sbItems.AppendFormat("{0} - {1} : {2}", Environment.NewLine, pomocna, (isNewNull ? oldString : newString));
                    }
                    else
                    {
                        // A line in the form " - Name : a => b" is produced only when both objects
                        // exist.
                        sbItems.AppendFormat("{0} - {1} : {2} => {3}", Environment.NewLine, pomocna, oldString, newString);
                    }
                }
            }

            // The header depends on which side is null, and the partner line and then the item
            // lines follow it.
            if (changed)
            {
                if (isOldNull)
                {
                    sbResult.AppendFormat("{0}*** nový záznam:{1}{2}", Environment.NewLine, uvodDoZprávy, sbItems);
                }
                else if (isNewNull)
                {
                    sbResult.AppendFormat("{0}*** odstraněný záznam:{1}{2}", Environment.NewLine, uvodDoZprávy, sbItems);
                }
                else
                {
                    sbResult.AppendFormat("{0}*** změněný záznam:{1}{2}", Environment.NewLine, uvodDoZprávy, sbItems);
                }
            }

            if (sbResult.Length > 0)
            {
                // Every appended block starts with Environment.NewLine, so cutting that length
                // drops only the first line break.
                return sbResult.ToString().Substring(Environment.NewLine.Length);
            }
            return sbResult.ToString();
        }
        #endregion Methods
    }
}
