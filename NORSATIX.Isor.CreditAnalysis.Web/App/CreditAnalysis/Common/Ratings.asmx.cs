/*
 * Exposes the rating codes of a rating model both as a static helper and as the web method
 * GetRatings. The model code is resolved to a rating type, and that type's ratings for the
 * undefined segment are projected to their codes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using NORSATIX.Isor.Common.Lists;
using NORSATIX.Isor.CreditAnalysis.Bll;
using Characteristic = NORSATIX.Isor.CreditAnalysis.DAL.Characteristic;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;

namespace NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis.Common
{
    public class Ratings : System.Web.Services.WebService
    {

        public static List<string> GetRatings(string ratingModel)
        {
            var connectionDB = DBLibUtils.GetConnectionDB();
            var rt = RatingType.GetByCode(connectionDB, ratingModel);
            if (rt != null)
            {
                var retList = Rating.GetRatings(connectionDB, rt.Id, RatingSegment.Undefined).Select(x => x.Code).ToList();
                // Remove drops only the first NONE entry; if there is none, the list is unchanged.
                retList.Remove("NONE");

                return retList;
            }

            // An unknown model code yields an empty list, never null.
            return new List<string>();
        }

        /// <summary>
        /// GetRatings as the operation of the web service.
        /// </summary>
        [System.Web.Services.WebMethod(MessageName = "GetRatings")]
        public List<string> GetRatingsOfModel(string ratingModel)
        {
            return GetRatings(ratingModel);
        }
    }
}
