/*
 * Extends the base control for history views that show an actual and an old version together.
 * Bind(actual, old) is the abstract entry point, while the single-entity Bind and GetData are
 * overridden with empty bodies. EntityIdOld and KartaZajisteniOld carry the old version's context
 * alongside the base's current values. KartaZajisteniOld uses the same lazy, request-driven
 * caching as KartaZajisteni but reads the parameters with the "Old" suffix.
 */
namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    #region USINGS

    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using cz.belletix.isor.Frame;
    using NORSATIX.Isor.KartaZajisteni.Bll;
    using NORSATIX.Isor.KartaZajisteni.Common;
    using NORSATIX.Isor.KartaZajisteni.Data;
    using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
    using NORSATIX.Isor.Web.UI;
    using NORSATIX.Isor.Web.UI.Controls;
    using cz.belletix.isor.Utils;

    #endregion USINGS

    public abstract class KZ_H_AppUserControl<T> : KZ_AppUserControl<T>
    {
        /// <summary>
        /// Cache behind KartaZajisteniOld. It is null until a request carries a parseable
        /// KartaZajisteniIdOld or a subclass assigns it.
        /// </summary>
        private IdNameParam kartaZajisteniOld = null;

        private Int64 entityIdOld;

        /// <summary>
        /// Receives both versions for display. The implementation in KZ_H_BaselII accepts a null
        /// oldEntity but always dereferences actualEntity.
        /// </summary>
        public abstract void Bind(T actualEntity, T oldEntity);

        /// <summary>
        /// Historie vaze obe verze pres Bind(actual, old); jednu entitu nevaze ani nevraci.
        /// </summary>
        public override void Bind(T entity)
        {
        }

        /// <summary>
        /// Empty, so the entity passed by ref comes back unchanged.
        /// </summary>
        public override void GetData(ref T entity)
        {
        }

        /// <summary>
        /// Counterpart of EntityId for the old version, set only by subclasses.
        /// </summary>
        public Int64 EntityIdOld
        {
            get { return entityIdOld; }
            protected set { entityIdOld = value; }
        }

        /// <summary>
        /// Follows the same rules as KartaZajisteni: created on the first read with a parseable
        /// KartaZajisteniIdOld, updated in place only when that id changes, and null when nothing
        /// parses or is cached. Unlike the base property, the name is taken without URL decoding in
        /// both branches. Absent parameters keep their earlier values.
        /// </summary>
        public virtual IdNameParam KartaZajisteniOld
        {
            get
            {
                Int64 kartaZajisteniId = 0;
                if (kartaZajisteniOld == null && Int64.TryParse(Request.Params["KartaZajisteniIdOld"], out kartaZajisteniId))
                {
                    kartaZajisteniOld = new IdNameParam();
                    kartaZajisteniOld.Id = kartaZajisteniId;
                    if (Request.Params["KartaZajisteniNameOld"] != null)
                    {
                        kartaZajisteniOld.Name = Request.Params["KartaZajisteniNameOld"].ToString();
                    }

                    if (Request.Params["SkupinaZajisteniOld"] != null)
                    {
                        // A non-numeric SkupinaZajisteniOld or TypZajisteniOld makes
                        // Convert.ToInt32 throw.
                        kartaZajisteniOld.SkupinaZajisteni = (SkupinyZajisteni)Convert.ToInt32(Request.Params["SkupinaZajisteniOld"].ToString());
                    }

                    if (Request.Params["TypZajisteniOld"] != null)
                    {
                        kartaZajisteniOld.TypZajisteni = (SkupinyZajisteni_Typy)Convert.ToInt32(Request.Params["TypZajisteniOld"].ToString());
                    }
                }
                else if (kartaZajisteniOld != null && Int64.TryParse(Request.Params["KartaZajisteniIdOld"], out kartaZajisteniId) && kartaZajisteniId != kartaZajisteniOld.Id)
                {
                    kartaZajisteniOld.Id = kartaZajisteniId;
                    if (Request.Params["KartaZajisteniNameOld"] != null)
                    {
                        kartaZajisteniOld.Name = Request.Params["KartaZajisteniNameOld"].ToString();
                    }

                    if (Request.Params["SkupinaZajisteniOld"] != null)
                    {
                        kartaZajisteniOld.SkupinaZajisteni = (SkupinyZajisteni)Convert.ToInt32(Request.Params["SkupinaZajisteniOld"].ToString());
                    }

                    if (Request.Params["TypZajisteniOld"] != null)
                    {
                        kartaZajisteniOld.TypZajisteni = (SkupinyZajisteni_Typy)Convert.ToInt32(Request.Params["TypZajisteniOld"].ToString());
                    }
                }
                return kartaZajisteniOld;
            }
            protected set
            {
                kartaZajisteniOld = value;
            }
        }
    }
}
