/*
 * Reassigns a folder's owner across two databases in one paired transaction, and loads folder
 * summaries together with their partners. The owner change opens a transaction on both connections
 * and writes the folder owner. It moves the current analysis to the new owner when that user is in
 * the analysis role group, hands the folder's active step to the user, then commits both. Any
 * error rolls both back and rethrows. Folder loading logs errors instead of throwing them.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class DataForDealPipeline
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static void SetFolderOwner(cz.belletix.db.DBLib dbDRAVIDOR, cz.belletix.db.DBLib dbWF, long IdFolder, long IdUser, string UserName)
        {
            try
            {
                // Both transactions start before any write so that the rollback in the catch block
                // can undo work done on either database.
                dbDRAVIDOR.BeginTransaction();
                dbWF.BeginTransaction();

                //nastav vlastniika folderu
                EssData.SetFolderUser(dbDRAVIDOR, IdFolder, IdUser, "OWNER", true, UserName);

                //pokud je nový vlastník MR - změn aktuální analýzu
                if (EssData.IsUserInGroup(dbDRAVIDOR, IdUser, EssData.USERROLE_ANA))
                {
                    EssData.ChangeAnalysisUser(dbDRAVIDOR, dbWF, IdFolder, EssData.USERROLE_ANA, IdUser, UserName);
                }

                //nastav nvlastníka aktivního následníka
                EssData.SetActiveStepOwner(dbDRAVIDOR, dbWF, EssData.GetFolderActiveStep(dbDRAVIDOR, dbWF, IdFolder), IdUser);

                dbDRAVIDOR.CommitTransaction();
                dbWF.CommitTransaction();
            }
            catch (Exception e)
            {
                log.Error(e);
                dbDRAVIDOR.RollbackTransaction();
                dbWF.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Return folders
        /// </summary>
        /// <param name="dbDRAVIDOR">DB object</param>
        /// <param name="folders">list of folder ids</param>
        /// <returns>list of FolderInfo object</returns>
        public static List<FolderInfo> GetFolders(cz.belletix.db.DBLib dbDRAVIDOR, List<long> folders)
        {
            // On an error the remaining rows are skipped and the error is only logged. The folders
            // already read are still returned, so callers may get a partial or empty list.
            List<FolderInfo> retVal = new List<FolderInfo>();

            try
            {
                FolderInfo fi;
                foreach (DataRow row in EssData.GetFolders(dbDRAVIDOR, folders).Rows)
                {
                    fi = new FolderInfo();
                    fi.IdFolder = Convert.ToInt32(row["idfolder"]);
                    fi.Code = row["Code"].ToString();
                    fi.Name = row["Name"].ToString();
                    fi.Partners = EssData.GetFolderPartners(dbDRAVIDOR, fi.IdFolder);
                    retVal.Add(fi);
                }
            }
            catch (Exception err)
            {
                log.Error(err);
            }
            return retVal;
        }
    }
}
