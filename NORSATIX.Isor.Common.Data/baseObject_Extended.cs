using System;
using System.Text;
using cz.belletix.db;

namespace NORSATIX.Isor.Common.Data
{
    /// <summary>
    /// Zaklad entit ulozenych v DB pres DBLib_Wrapper: ID, stav nacteni/zmeny, chyby a validace, Load a Save.
    /// </summary>
    public abstract class baseObject_Extended
    {
        protected Int64 mID;
        protected Boolean mIsChanged;
        protected Boolean mIsLoaded;
        /// <summary>
        /// Tabulka entity (nastavuje setMyEntity)
        /// </summary>
        protected String mEntity;
        protected Exception mLastError;
        protected StringBuilder validationInfoBuilder = new StringBuilder();

        private DBLib_Wrapper dbLibWrapper;
        private String codeLanguage;
        private Boolean isIDForced;

        #region construct

        protected baseObject_Extended() { }

        public baseObject_Extended(DBLib_Wrapper db, String codeLanguage)
        {
            this.dbLibWrapper = db;
            this.codeLanguage = codeLanguage;
            this.setMyEntity();
        }

        /// <summary>
        /// Vytvori objekt a nacte ho z DB (IsLoaded rika, zda se to povedlo)
        /// </summary>
        public baseObject_Extended(DBLib_Wrapper db, String codeLanguage, Int64 id)
            : this(db, codeLanguage)
        {
            this.Load(id);
        }

        #endregion

        protected abstract void setMyEntity();

        #region vlastnosti

        public Int64 ID { get { return this.mID; } }

        public DBLib_Wrapper DbLibWrapper
        {
            get { return this.dbLibWrapper; }
            set { this.dbLibWrapper = value; }
        }

        public DBLib DB { get { return this.dbLibWrapper == null ? null : this.dbLibWrapper.DBLib; } }

        public String CodeLanguage
        {
            get { return this.codeLanguage; }
            set { this.codeLanguage = value; }
        }

        public String ErrorInfo { get; set; }

        public Exception LastError
        {
            get { return this.mLastError; }
            set { this.mLastError = value; }
        }

        /// <summary>
        /// Vysledek posledni validace (null = nevalidovano)
        /// </summary>
        public Boolean? IsValid { get; protected set; }

        public Boolean IsLoaded { get { return this.mIsLoaded; } }

        public Boolean IsChanged { get { return this.mIsChanged; } }

        public String ValidationInfo { get { return this.validationInfoBuilder.ToString(); } }

        public Boolean IsIDForced { get { return this.isIDForced; } }

        /// <summary>
        /// Nastavi ID objektu zvenku (nacteny seznam, zamceny zaznam, zadane ID noveho zaznamu)
        /// </summary>
        public void SetForceIDEx(Int64 id)
        {
            this.mID = id;
            this.isIDForced = true;
        }

        #endregion

        #region Load

        /// <summary>
        /// Nacte zaznam z tabulky [MapTable] typu objektu (vsechny mapovane sloupce)
        /// </summary>
        public virtual Boolean Load(Int64 id)
        {
            return this.Load(() => this.dbLibWrapper.LoadRecord(this, id), id);
        }

        /// <summary>
        /// Nacte zaznam po urovnich od baseType (kazda uroven ze sveho [MapTableLoadList])
        /// </summary>
        protected Boolean Load(Type baseType, Int64 id)
        {
            return this.Load(() => this.dbLibWrapper.LoadRecord(baseType, this, id), id);
        }

        private Boolean Load(Action load, Int64 id)
        {
            try
            {
                load();
                this.mID = id;
                this.mIsLoaded = true;
                this.mIsChanged = false;
            }
            catch (Exception ex)
            {
                this.mIsLoaded = false;
                this.mLastError = ex;
                this.ErrorInfo = ex.Message;
                return false;
            }
            this.NactiZavisleObjekty();
            return this.mIsLoaded;
        }

        /// <summary>
        /// Nacteni navazanych objektu po nacteni zaznamu
        /// </summary>
        protected virtual void NactiZavisleObjekty() { }

        #endregion

        #region Save

        protected virtual Int64 Save(Type baseType)
        {
            return this.Save(true, baseType, false, 0);
        }

        protected virtual Int64 Save(Type baseType, Int64 iDUser)
        {
            return this.Save(true, baseType, false, iDUser);
        }

        protected virtual Int64 Save(Type baseType, Boolean saveAlways, Int64 iDUser)
        {
            return this.Save(true, baseType, saveAlways, iDUser);
        }

        public virtual Int64 Save(Boolean saveAlways, Int64 iDUser)
        {
            return this.Save(true, this.GetType(), saveAlways, iDUser);
        }

        /// <summary>
        /// Ulozi objekt (tabulky od baseType po typ objektu; baseType null = vse do tabulky typu).
        /// Bez saveAlways se neulozi neplatny objekt ani nezmeneny ulozeny objekt.
        /// </summary>
        /// <returns>Id, 0 pri chybe (LastError, ErrorInfo)</returns>
        protected virtual Int64 Save(Boolean manageTransaction, Type baseType, Boolean saveAlways, Int64 iDUser)
        {
            if (!saveAlways)
            {
                if (this.IsValid.HasValue && !this.IsValid.Value)
                    return 0;
                if (this.mID > 0 && !this.mIsChanged && !this.isIDForced)
                    return this.mID;
            }

            Boolean ownTransaction = manageTransaction && !this.dbLibWrapper.IsTransactionOpen && this.dbLibWrapper.BeginTransaction();
            try
            {
                Int64 id = this.dbLibWrapper.InsertOrUpdateRecord(baseType, this, this.mID, false);
                if (ownTransaction)
                    this.dbLibWrapper.CommitTransaction();
                this.mID = id;
                this.mIsChanged = false;
                this.isIDForced = false;
                return id;
            }
            catch (Exception ex)
            {
                if (ownTransaction)
                    this.dbLibWrapper.RollbackTransaction();
                this.mLastError = ex;
                this.ErrorInfo = ex.Message;
                return 0;
            }
        }

        #endregion
    }
}
