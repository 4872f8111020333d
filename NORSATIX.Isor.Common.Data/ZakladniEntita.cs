/*
 * Base entity that adds these pieces on top of baseObject_Extended: an int-backed IsActive flag,
 * the Id, a LastModified audit column, and save wrappers. Every save wrapper stamps LastModified
 * and marks brand-new records (mID 0) active before delegating to the base Save. Validate reflects
 * over MandatoryProperty-marked properties, appends a message for each missing value and sets
 * IsValid. SaveToSingleTable() runs Validate itself and refuses to save when it fails. The static
 * GetObjectList and GetList methods build a SELECT from the type's table attribute, optionally
 * filter on an ISACTIVE parameter, and map each returned row into a new instance or value.
 */
using cz.belletix.db.Mapping;
using NORSATIX.Isor.Common.Data.Mapping;
using NORSATIX.Isor.Common.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Text;

namespace NORSATIX.Isor.Common.Data
{
    public abstract class ZakladniEntita : baseObject_Extended
    {
        public const Int32 cNotSelectedItemId = -666;

        /// <summary>
        /// Computed once at type initialisation from cNotSelectedItemId, giving the string form of
        /// that sentinel.
        /// </summary>
        static public readonly String cNotSelectedItemIdString = (ZakladniEntita.cNotSelectedItemId).ToString();
        static public readonly String cNotSelectedItemKod = String.Empty;

        /// <summary>
        /// Instance field used as the String.Format pattern for missing-value messages; {0}
        /// receives the property name.
        /// </summary>
        public readonly String cMandatoryMemberNotDefinedFormatString = "Povinný atribut '{0}' nebyl zadán.";

        public readonly String cWrapPostfixString = "Wrap";

        /// <summary>
        /// The getter always throws NotImplementedException, and as a static member it cannot be
        /// overridden, so any read of it fails.
        /// </summary>
        public static String ConnectionStringKey { get { throw new NotImplementedException("Undefined ConnectionString key to the Configuration"); } }

        #region IsActive

        /// <summary>
        /// Single backing store shared by IsActiveWrap, which the mapper fills, and IsActive, which
        /// converts with IntToBool and BoolToInt.
        /// </summary>
        private int isActive;

        /// <summary>
        /// Nemel by se pouzivat v Data vrstve!
        /// V business vrstve se pouziva jen IsActive, ktera se stara o korektni prevod mezi int a bool.
        /// </summary>
        [MandatoryProperty]
        [MapColumn("ISACTIVE")]
        protected virtual int IsActiveWrap { get { return isActive; } set { this.isActive = value; } }

        public Boolean IsActive
        {
            get { return this.isActive.IntToBool(); }
            set
            {
                // The change flag is only ever raised here, never cleared. Assigning the value
                // IsActive already reports leaves mIsChanged as it was.
                this.mIsChanged = this.mIsChanged || !(value == this.isActive.IntToBool());
                this.isActive = value.BoolToInt();
            }
        }

        #endregion

        #region Id

        /// <summary>
        /// pouzivat overrride Id!!!!!
        /// </summary>
        [Obsolete("Nepoužívat", true)]
        new public Int64 ID { get { return mID; } }

        /// <summary>
        /// Virtual so that a derived type can remap the key column, as ZakladniCiselnik does with
        /// CIS_ID.
        /// </summary>
        public virtual Int64 Id { get { return mID; } set { mID = value; } }

        #endregion

        #region Audit

        /// <summary>
        /// Every save method in this class overwrites this with local DateTime.Now before
        /// delegating, so a caller's value does not survive a save.
        /// </summary>
        [MapColumn("LASTMODIFIED")]
        public DateTime LastModified { get; set; }

        #endregion

        #region construct

        protected ZakladniEntita() : base() { }

        public ZakladniEntita(DBLib_Wrapper db, String codeLanguage) : base(db, codeLanguage) { }

        public ZakladniEntita(DBLib_Wrapper db, String codeLanguage, Int64 id) : base(db, codeLanguage, id) { }

        #endregion

        /// <summary>
        /// The entity name comes from the TableAttribute of the runtime type, not of
        /// ZakladniEntita.
        /// </summary>
        protected override void setMyEntity() { this.mEntity = TableAttribute.GetTableAttribute(this).TableName; }

        #region Save

        /// <summary>
        /// Zvaliduje a ulozi objekt do jedne tabulky.
        /// </summary>
        /// <returns>Id</returns>
        protected Int64 SaveToSingleTable()
        {
            // Validate always assigns IsValid, so the .Value read below has a value. When
            // validation fails the method returns 0 and nothing is written.
            Validate();

            if (!this.IsValid.Value)
                return 0;

            this.LastModified = DateTime.Now;

            // Assigning through the IsActive setter also raises mIsChanged when a new record was
            // previously inactive.
            if (mID == 0) { this.IsActive = true; }

            return base.Save(null);
        }

        /// <summary>
        /// Umoznuje ulozit objekt (neprerusovat transakci) i v pripade, ze nejsou naplnene vsechny povinne atributy. Takovy objekt se ulozi jako neplatny
        /// </summary>
        /// <returns>Id</returns>
        protected Int64 SaveToSingleTable(Boolean saveAlways, Int64 iDUser)
        {
            // Unlike the parameterless overload, this skips Validate and leaves the decision on
            // incomplete objects to saveAlways in the base Save.
            this.LastModified = DateTime.Now;

            if (mID == 0) { this.IsActive = true; }

            return base.Save(null, saveAlways, iDUser);
        }

        /// <summary>
        /// The error-level Obsolete makes any compile-time call an error; the body would otherwise
        /// save with user 0.
        /// </summary>
        [Obsolete("Zakázáno používat", true)]
        public virtual Int64 Save() { return this.Save(0); }

        /// <summary>
        /// Chain: Save(iDUser) calls Save(false, iDUser), which passes the runtime type to a base
        /// Save overload.
        /// </summary>
        public virtual Int64 Save(Int64 iDUser)
        {
            return this.Save(false, iDUser);
        }

        /// <summary>
        /// Umoznuje ulozit objekt (neprerusovat transakci) i v pripade, ze nejsou naplnene vsechny povinne atributy. Takovy objekt se ulozi jako neplatny
        /// </summary>
        /// <returns>Id</returns>
        public override Int64 Save(Boolean saveAlways, Int64 iDUser)
        {
            this.LastModified = DateTime.Now;

            if (mID == 0) { this.IsActive = true; }

            // GetType() passes the concrete derived type rather than ZakladniEntita to the base
            // save.
            return this.Save(this.GetType(), saveAlways, iDUser);
        }

        /// <summary>
        /// Umoznuje ulozit objekt (neprerusovat transakci) i v pripade, ze nejsou naplnene vsechny povinne atributy. Takovy objekt se ulozi jako neplatny
        /// </summary>
        /// <returns>Id</returns>
        protected virtual Int64 Save(Boolean manageTransaction, System.Type baseType, Boolean saveAlways, Int64 iDUser)
        {
            // Repeats the timestamp and activation for callers that control the transaction
            // themselves.
            this.LastModified = DateTime.Now;

            if (mID == 0) { this.IsActive = true; }

            return base.Save(manageTransaction, baseType, saveAlways, iDUser);
        }

        #endregion

        #region validace

        public virtual void Validate()
        {
            Validate(null);
        }

        /// <summary>
        /// Each entry maps a mandatory property to a flag. The flag decides whether a numeric zero
        /// counts as missing. Messages are appended to validationInfoBuilder; this method does not
        /// clear it, so repeated calls accumulate text.
        /// </summary>
        public virtual void Validate(List<String> excludedProperties)
        {
            Boolean ok = true;

            Dictionary<PropertyInfo, Boolean> mandatoryProperties;

            Object mpValue;
            Type mpType;

            Type thisType = this.GetType();
            StringBuilder sbMePomErrorTable = new StringBuilder();

            mandatoryProperties = MandatoryPropertyAttribute.GetMandatoryPropertiesInclInherited(thisType);

            // A null or empty exclusion list means every mandatory property is checked.
            Boolean excludePropertiesDefined = ((!Object.ReferenceEquals(excludedProperties, null)) && (excludedProperties.Count > 0));

            foreach (var kvpmp in mandatoryProperties)
            {
                if (excludePropertiesDefined)
                {
                    // Names are matched with PorovnejStringy returning 0, and a matched property
                    // is skipped entirely.
                    if (excludedProperties.Any(ep => ep.PorovnejStringy(kvpmp.Key.Name) == 0))
                        continue;
                }

                mpValue = kvpmp.Key.GetValue(this, null);
                // A null value is always reported as missing, whatever the flag says.
                if (Object.ReferenceEquals(mpValue, null))
                {
                    this.AddMandatoryMemberNotDefinedToValidationInfo(kvpmp.Key.Name);
                    ok = false;
                    continue;
                }

                mpType = mpValue.GetType();

                if (mpType.IsValueType) // neco takoveho jako 'Type.IsNumber' neexistuje
                {
                    if (kvpmp.Value)
                    {
                        Boolean defined = true;

                        // Type.GetTypeCode of an enum returns its underlying integral code, so an
                        // enum at value 0 also counts as missing. Boolean, Char and DateTime fall
                        // through the switch and stay defined.
                        switch (Type.GetTypeCode(mpType))
                        {
                            case TypeCode.SByte: defined = !((SByte)mpValue == 0); break;
                            case TypeCode.Byte: defined = !((Byte)mpValue == 0); break;
                            case TypeCode.UInt16: defined = !((UInt16)mpValue == 0); break;
                            case TypeCode.Int16: defined = !((Int16)mpValue == 0); break;
                            case TypeCode.UInt32: defined = !((UInt32)mpValue == 0); break;
                            case TypeCode.Int32: defined = !((Int32)mpValue == 0); break;
                            case TypeCode.UInt64: defined = !((UInt64)mpValue == 0); break;
                            case TypeCode.Int64: defined = !((Int64)mpValue == 0); break;
                            case TypeCode.Single: defined = !((Single)mpValue == 0f); break;
                            case TypeCode.Double: defined = !((Double)mpValue == 0d); break;
                            case TypeCode.Decimal: defined = !((Decimal)mpValue == 0m); break;
                        }

                        if (!defined)
                        {
                            ok = defined;
                            this.AddMandatoryMemberNotDefinedToValidationInfo(kvpmp.Key.Name);
                        }
                    }
                }
                else
                {
                    // Among reference types only String is checked, and only the exact empty
                    // string fails. Whitespace, or any non-null object of another type, passes.
                    if (Type.GetTypeCode(mpType) == TypeCode.String)
                        if ((String)mpValue == String.Empty)
                        {
                            this.AddMandatoryMemberNotDefinedToValidationInfo(kvpmp.Key.Name);
                            ok = false;
                        }

                }
            }

            // IsValid reflects only this run. For example, one null mandatory property makes it
            // false and adds exactly one message.
            this.IsValid = ok;
        }

        protected void AddMandatoryMemberNotDefinedToValidationInfo(String mandatoryMemberName)
        {
            this.AddToValidationInfo(String.Format(this.cMandatoryMemberNotDefinedFormatString, mandatoryMemberName));
        }

        protected void AddToValidationInfo(String format, params Object[] args)
        {
            this.AddToValidationInfo(String.Format(format, args));
        }

        protected void AddToValidationInfo(String vi)
        {
            // Every message is prefixed with a newline. Two missing properties A and B therefore
            // produce text that starts with a line break and holds one line per property.
            this.validationInfoBuilder.AppendFormat("{0}{1}", Environment.NewLine, vi);
        }

        #endregion

        #region prace s entitami

        /// <summary>
        /// Dispatches on the simple type name, with no namespace. The first group of names is
        /// constructed with (db_dravidor, dbLibWrapper, codeLanguage), the second with
        /// (dbLibWrapper, codeLanguage). Any other name throws NotSupportedException. This overload
        /// always loads active rows only.
        /// </summary>
        public static List<T> GetObjectList<T>(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper dbLibWrapper, String where, String order, String codeLanguage) where T : ZakladniEntita
        {
            switch (typeof(T).Name)
            {
                case "FinancniZaruka":
                case "BankovniZaruka":
                case "FinancniZajisteniUcet":
                case "FinancniZajisteniCennePapiry":
                case "Movitost":
                case "Nemovitost":
                case "OstatniZajisteni":
                case "Pohledavka":
                case "Pojisteni":
                case "Ruceni":
                case "Smenka":
                case "Spoludluznik":
                case "StatniZaruka":
                case "ZajisteniPure":
                case "NemovitostDetail":
                case "SmenkaDetail":
                case "Basel2":
                case "LimitDluznik":
                case "Partner":
                case "Poskytovatel":
                case "Supervize":
                case "Review":
                    return GetObjectList<T>(db_dravidor, dbLibWrapper, () => (T)Activator.CreateInstance(typeof(T), db_dravidor, dbLibWrapper, codeLanguage), where, order, true); ;
                case "Ciselnik_AnoNe":
                case "Ciselnik_Banky_RBG":
                case "Ciselnik_Ceske_Banky":
                case "Ciselnik_DruhAkcii":
                case "Ciselnik_FormaCennehoPapiru":
                case "Ciselnik_KatastralniUzemi":
                case "Ciselnik_KategorieMovitosti":
                case "Ciselnik_Kraj":
                case "Ciselnik_KurzovyListek":
                case "Ciselnik_LimitZavazkuRucitele":
                case "Ciselnik_MapovaniKategorieNaTypy":
                case "Ciselnik_Mena":
                case "Ciselnik_MidasTS":
                case "Ciselnik_Obec":
                case "Ciselnik_Okres":
                case "Ciselnik_Podkategorie":
                case "Ciselnik_PodobaCennehoPapiru":
                case "Ciselnik_Pojistovny":
                case "Ciselnik_Pravo":
                case "Ciselnik_SkupinaZajisteni":
                case "Ciselnik_StavZajisteni":
                case "Ciselnik_StatusZajisteni":
                case "Ciselnik_TypBanky":
                case "Ciselnik_TypRucitele":
                case "Ciselnik_TypZajisteni":
                case "Ciselnik_Uloha":
                case "Ciselnik_VhodnostZastavy":
                    return GetObjectList<T>(db_dravidor, dbLibWrapper, () => (T)Activator.CreateInstance(typeof(T), dbLibWrapper, codeLanguage), where, order, true); ;
                default:
                    break;
            }
            throw new NotSupportedException(String.Format("Typ {0} není podporován.", typeof(T).Name));
        }

        /// <summary>
        /// Same dispatch as the overload above, but validOnly is passed through instead of being
        /// fixed to true.
        /// </summary>
        public static List<T> GetObjectList<T>(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper dbLibWrapper, String where, String order, String codeLanguage, Boolean validOnly) where T : ZakladniEntita
        {
            switch (typeof(T).Name)
            {
                case "FinancniZaruka":
                case "BankovniZaruka":
                case "FinancniZajisteniUcet":
                case "FinancniZajisteniCennePapiry":
                case "Movitost":
                case "Nemovitost":
                case "OstatniZajisteni":
                case "Pohledavka":
                case "Pojisteni":
                case "Ruceni":
                case "Smenka":
                case "Spoludluznik":
                case "StatniZaruka":
                case "ZajisteniPure":
                case "NemovitostDetail":
                case "SmenkaDetail":
                case "Basel2":
                case "LimitDluznik":
                case "Partner":
                case "Poskytovatel":
                case "Supervize":
                case "Review":
                    return GetObjectList<T>(db_dravidor, dbLibWrapper, () => (T)Activator.CreateInstance(typeof(T), db_dravidor, dbLibWrapper, codeLanguage), where, order, validOnly); ;
                case "Ciselnik_AnoNe":
                case "Ciselnik_Banky_RBG":
                case "Ciselnik_Ceske_Banky":
                case "Ciselnik_DruhAkcii":
                case "Ciselnik_FormaCennehoPapiru":
                case "Ciselnik_KatastralniUzemi":
                case "Ciselnik_KategorieMovitosti":
                case "Ciselnik_Kraj":
                case "Ciselnik_KurzovyListek":
                case "Ciselnik_LimitZavazkuRucitele":
                case "Ciselnik_MapovaniKategorieNaTypy":
                case "Ciselnik_Mena":
                case "Ciselnik_MidasTS":
                case "Ciselnik_Obec":
                case "Ciselnik_Okres":
                case "Ciselnik_Podkategorie":
                case "Ciselnik_PodobaCennehoPapiru":
                case "Ciselnik_Pojistovny":
                case "Ciselnik_Pravo":
                case "Ciselnik_SkupinaZajisteni":
                case "Ciselnik_StavZajisteni":
                case "Ciselnik_StatusZajisteni":
                case "Ciselnik_TypBanky":
                case "Ciselnik_TypRucitele":
                case "Ciselnik_TypZajisteni":
                case "Ciselnik_Uloha":
                case "Ciselnik_VhodnostZastavy":
                    return GetObjectList<T>(db_dravidor, dbLibWrapper, () => (T)Activator.CreateInstance(typeof(T), dbLibWrapper, codeLanguage), where, order, validOnly); ;
                default:
                    break;
            }
            throw new NotSupportedException(String.Format("Typ {0} není podporován.", typeof(T).Name));
        }

        public static List<T> GetObjectList<T>(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper dbLibWrapper, Func<T> activator, String @where, String order) where T : ZakladniEntita
        {
            // Defaults validOnly to true, unlike ZakladniCiselnik's four-argument DejCiselnik,
            // which passes false.
            return GetObjectList<T>(db_dravidor, dbLibWrapper, activator, @where, order, true);
        }

        public static List<T> GetObjectList<T>(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper dbLibWrapper, Func<T> activator, String @where, String order, Boolean validOnly) where T : ZakladniEntita
        {
            Type type = typeof(T);
            List<T> result = new List<T>();

            MapTableLoadListAttribute mta = MapTableLoadListAttribute.GetTableAttribute(type);

            StringBuilder sb = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();

            // Example: table X, validOnly true, where "A = 1", order "B" gives "SELECT t.* FROM X
            // t WHERE  @ISACTIVE = t.ISACTIVE AND A = 1 ORDER BY B". The where and order fragments
            // are appended as written and may refer to alias t; ISACTIVE is the only parameter.
            sb.AppendFormat("SELECT t.* FROM {0} t", mta.TableName);

            String sqlText;

            cz.belletix.db.ParameterCollection pc = dbLibWrapper.GetParameterCollection();

            if (validOnly)
            {
                sbWhere.Append(" @ISACTIVE = t.ISACTIVE");
                pc.AddInt("ISACTIVE", 1);
            }

            if (!String.IsNullOrEmpty(where))
            {
                if (sbWhere.Length > 0) { sbWhere.Append(" AND "); }

                sbWhere.Append(@where);
            }

            if (sbWhere.Length > 0)
                sb.AppendFormat(" WHERE {0}", sbWhere.ToString());

            if (!String.IsNullOrEmpty(order))
                sb.AppendFormat(" ORDER BY {0}", order);

            sqlText = sb.ToString();

            System.Data.DataTable dataTable = dbLibWrapper.GetDataTable(sqlText, pc);

            // A null table raises an exception carrying the SQL text; an empty table simply yields
            // an empty list.
            if (Object.ReferenceEquals(dataTable, null))
                throw new Exception(String.Format("No datatable of type {0} loaded (sql:{1})", type.Name, sqlText));

            Int32 recordNumber = dataTable.Rows.Count;

            T newObject;

            foreach (System.Data.DataRow row in dataTable.Rows)
            {
                newObject = activator();

                // Uses the column attributes of T including inherited ones, so base columns such
                // as ISACTIVE and LASTMODIFIED are filled too.
                dbLibWrapper.MapEntity(newObject, row, MapColumnAttribute.GetColumnAttributesInclInherited(type));

                // When the column mapping left Id at 0, the key is read from the table attribute's
                // IdColumn and forced onto the object.
                if (newObject.Id == 0)
                    newObject.SetForceIDEx(Convert.ToInt64(row[mta.IdColumn]));

                // The object is marked loaded and given its Id before NactiZavisleObjekty runs, so
                // that call sees a fully mapped object.
                newObject.mIsLoaded = true;
                newObject.NactiZavisleObjekty();

                result.Add(newObject);
            }

            return result;
        }

        /// <summary>
        /// Instance shortcuts that reuse this object's DbLibWrapper; the parameterless-validOnly
        /// forms default to true.
        /// </summary>
        public List<T> GetObjectList<T>(Func<T> activator, cz.belletix.db.DBLib db_dravidor, String where, String order) where T : ZakladniEntita
        {
            return this.GetObjectList<T>(activator, db_dravidor, where, order, true);
        }

        public List<T> GetObjectList<T>(Func<T> activator, cz.belletix.db.DBLib db_dravidor, String where, String order, Boolean validOnly) where T : ZakladniEntita
        {
            return GetObjectList<T>(db_dravidor, this.DbLibWrapper, activator, where, order, validOnly);
        }


        public List<T> GetObjectList<T>(cz.belletix.db.DBLib db_dravidor, String where, String order, String codeLanguage) where T : ZakladniEntita
        {
            return GetObjectList<T>(db_dravidor, this.DbLibWrapper, where, order, codeLanguage, true);
        }

        public List<T> GetObjectList<T>(cz.belletix.db.DBLib db_dravidor, String where, String order, String codeLanguage, Boolean validOnly) where T : ZakladniEntita
        {
            return GetObjectList<T>(db_dravidor, this.DbLibWrapper, where, order, codeLanguage, validOnly);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="B">Tou by malo byt DBEntita. Pac potom bude T Zajistovacka (jako dostupny typ z modelu)</typeparam>
        /// <param name="db_dravidor"></param>
        /// <param name="dbLibWrapper"></param>
        /// <param name="activator"></param>
        /// <param name="where"></param>
        /// <param name="order"></param>
        /// <param name="validOnly"></param>
        /// <returns></returns>
        [Obsolete("Asi se nepoužije", true)]
        public static List<T> GetObjectList<T, B>(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper dbLibWrapper, Func<T> activator, String where, String order, Boolean validOnly) where T : ZakladniEntita
        {
            Type type = typeof(T);

            Type typeB = typeof(B);

            List<T> result = new List<T>();

            MapTableAttribute mta;

            StringBuilder sb;
            StringBuilder sbWhere;
            String sqlText;

            // Collects T and its base types up to and including B, inserted at the front, so the
            // list runs from B down to T.
            List<Type> typeHierarchy = new List<Type>();

            typeHierarchy.Add(type);

            while (type != typeB)
            {
                type = type.BaseType;
                typeHierarchy.Insert(0, type);
            }

            System.Data.DataSet ds = new System.Data.DataSet();
            cz.belletix.db.ParameterCollection pc;

            foreach (Type thType in typeHierarchy)
            {
                sb = new StringBuilder();
                sbWhere = new StringBuilder();

                mta = MapTableAttribute.GetTableAttribute(type);

                sb.AppendFormat("SELECT t.* FROM {0} t", mta.TableName);

                pc = dbLibWrapper.GetParameterCollection();

                if (validOnly)
                {
                    sbWhere.Append(" @IS_ACTIVE = t.IS_ACTIVE");
                    pc.AddInt("IS_ACTIVE", 1);
                }

                if (!String.IsNullOrEmpty(where))
                {
                    if (sbWhere.Length > 0) { sbWhere.Append(" AND"); }

                    sbWhere.Append(@where);
                }

                if (sbWhere.Length > 0)
                    sb.AppendFormat(" WHERE {0}", sbWhere.ToString());

                if (!String.IsNullOrEmpty(order))
                    sb.AppendFormat(" ORDER BY {0}", order);

                sqlText = sb.ToString();

                System.Data.DataTable dataTable = dbLibWrapper.GetDataTable(sqlText, pc);

                if (Object.ReferenceEquals(dataTable, null))
                    throw new Exception(String.Format("No datatable of type {0} loaded (sql:{1})", type.Name, sqlText));

                dataTable.TableName = mta.TableName;

                ds.Tables.Add(dataTable);
            }

            T newObject;

            // Each row of each loaded table becomes a separate object from the activator, mapped
            // with the column attributes of `type`.
            foreach (System.Data.DataTable dataTable in ds.Tables)
            {
                Int32 recordNumber = dataTable.Rows.Count;

                foreach (System.Data.DataRow row in dataTable.Rows)
                {
                    newObject = activator();

                    dbLibWrapper.MapEntity(newObject, row, MapColumnAttribute.GetColumnAttributes(type));

                    result.Add(newObject);
                }
            }

            return result;
        }

        /// <summary>
        /// Vrací list hodnot sloupce columnName z tabulky entity T.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="V"></typeparam>
        /// <param name="dbLibWrapper"></param>
        /// <param name="columnName"></param>
        /// <param name="where"></param>
        /// <param name="order"></param>
        /// <param name="validOnly"></param>
        /// <returns></returns>
        public static List<V> GetList<T, V>(DBLib_Wrapper dbLibWrapper, String columnName, String @where, String order, Boolean validOnly)
        {
            // Only the column name is validated; where and order are appended as in GetObjectList,
            // and T is used solely for its table attribute.
            if (String.IsNullOrEmpty(columnName))
                throw new ArgumentOutOfRangeException("columnName", "is null or empty");

            Type type = typeof(T);
            List<V> result = new List<V>();

            MapTableLoadListAttribute mta = MapTableLoadListAttribute.GetTableAttribute(type);

            StringBuilder sb = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();

            // Example: GetList<X, Int64>(w, "ID_X", null, null, false) runs "SELECT t.ID_X FROM
            // <table of X> t" with no WHERE clause.
            sb.AppendFormat("SELECT t.{0} FROM {1} t", columnName, mta.TableName);

            String sqlText;

            cz.belletix.db.ParameterCollection pc = dbLibWrapper.GetParameterCollection();

            if (validOnly)
            {
                sbWhere.Append(" @ISACTIVE = t.ISACTIVE");
                pc.AddInt("ISACTIVE", 1);
            }

            if (!String.IsNullOrEmpty(where))
            {
                if (sbWhere.Length > 0) { sbWhere.Append(" AND "); }

                sbWhere.Append(@where);
            }

            if (sbWhere.Length > 0)
                sb.AppendFormat(" WHERE {0}", sbWhere.ToString());

            if (!String.IsNullOrEmpty(order))
                sb.AppendFormat(" ORDER BY {0}", order);

            sqlText = sb.ToString();

            System.Data.DataTable dataTable = dbLibWrapper.GetDataTable(sqlText, pc);

            if (Object.ReferenceEquals(dataTable, null))
                throw new Exception(String.Format("No datatable of type {0} loaded (sql:{1})", type.Name, sqlText));

            Int32 recordNumber = dataTable.Rows.Count;

            Type otype = typeof(V);
            Object val;

            foreach (System.Data.DataRow row in dataTable.Rows)
            {
                // The first column of each row is converted to V by the wrapper's SetValue and
                // then cast; a conversion that does not produce a V fails the cast.
                dbLibWrapper.SetValue(out val, row[0], otype);

                result.Add((V)val);
            }

            return result;
        }

        public List<V> GetList<T, V>(String columnName, String @where, String order)
        {
            // Instance form that uses this object's DbLibWrapper and loads active rows only.
            return GetList<T, V>(this.DbLibWrapper, columnName, @where, order, true);
        }

        #endregion

        /// <summary>
        /// Loads one row through T's (DBLib_Wrapper, String, Int64) constructor. A missing id, or a
        /// row that does not load, writes ErrorInfo and sets mIsLoaded false on this owning entity,
        /// then returns null. A non-null result is always loaded.
        /// </summary>
        protected T NactiCiselnikovouHodnotu<T>(Int64? id, String name) where T : ZakladniCiselnik
        {
            T result;

            result = default(T);

            if (id.HasValue)
            {
                result = (T)Activator.CreateInstance(typeof(T), this.DbLibWrapper, this.CodeLanguage, id.Value);

                if (!result.IsLoaded)
                {
                    this.ErrorInfo = String.Format("{0} (Id={1}) is not loaded:{2}.", name, id.Value, result.ErrorInfo);

                    this.mIsLoaded = false;
                    result = default(T);
                }
            }
            else
            {
                this.ErrorInfo = String.Format("Id of {0} is not defined.", name);
                this.mIsLoaded = false;
            }

            return result;
        }

        protected List<T> NactiCiselnik<T>(String fkPropertyName, Int32? fkId, String codeLanguage) where T : ZakladniCiselnik
        {
            StringBuilder sb = new StringBuilder();
            String order = String.Empty;

            if (!String.IsNullOrEmpty(fkPropertyName) && fkId.HasValue)
            {
                // Example: a property resolving to column KRAJ_ID with fkId 5 gives the filter
                // "KRAJ_ID = '5'". If either argument is absent the filter is empty and all rows
                // are returned.
                sb.AppendFormat("{0} = '{1}'", fkPropertyName.GetColumnName_By_PropertyName<T>(), fkId.Value);
            }

            // The empty order adds no ORDER BY, and this four-argument DejCiselnik passes
            // validOnly false, so inactive rows are included.
            return ZakladniCiselnik.DejCiselnik<T>(this.DbLibWrapper, codeLanguage, sb.ToString(), order);
        }

        /// <summary>
        /// Vrátí zobrazovaný text číselníkové hodnoty nebo vyhodí výjimku v případě, že se ji nepodařilo načíst.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="v"></param>
        /// <param name="name">název atributu, který se objevuje ve vyhazované výjimce</param>
        /// <returns></returns>
        protected String DejStringHodnotuCiselniku<T>(Int32 v, String name) where T : ZakladniCiselnik
        {
            // The Int32 converts implicitly to Int64?, so the id is always present. By the time a
            // null result raises the exception below, the helper has already marked this entity
            // not loaded.
            T ciselnik = this.NactiCiselnikovouHodnotu<T>(v, name);

            if (Object.ReferenceEquals(ciselnik, null))
            {
                throw new Exception(String.Format("Objekt typu '{0}' nebyl načten", name));
            }

            if (!ciselnik.IsLoaded)
            {
                if (!Object.ReferenceEquals(ciselnik.LastError, null))
                    throw new Exception(String.Format("Chyba při načítání objektu typu '{0}' (Id={1}), viz InnerException", name, v), ciselnik.LastError);

                if (!String.IsNullOrEmpty(ciselnik.ErrorInfo))
                    throw new Exception(String.Format("Chyba při načítání objektu typu '{0}' (Id={1}):{2} ", name, v, ciselnik.ErrorInfo));
            }

            // Returns the concrete type's DisplayField text for the loaded row.
            return ciselnik.DisplayField;
        }

        #region DBLib_Wrapper

        public static DBLib_Wrapper GetDbLibWrapper(String connectionStringKey)
        {
            // Both overloads delegate to DataHelper, one keyed by connection string key and one by
            // Modul.
            return DataHelper.GetDbLibWrapper(connectionStringKey);
        }

        public static DBLib_Wrapper GetDbLibWrapper(Modul modul)
        {
            return DataHelper.GetDbLibWrapper(modul);
        }

        #endregion
    }
}
