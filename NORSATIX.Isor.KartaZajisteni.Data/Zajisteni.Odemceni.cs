/*
 * Releases the lock on a stored Zajisteni record by loading it as a separate ZajisteniPure,
 * marking it unlocked for the given user and task, clearing its update-tracking fields and saving
 * it back. Load and unlock errors are copied onto this instance.
 */
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System.Runtime.Serialization;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    public abstract partial class Zajisteni : Data.KZ_ZakladniEntita, ISerializable
    {

        #region METHODS

        

        /// <summary>
        /// uvolni instanci
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Unlock(long id, long userId, Ciselnik_Uloha.Uloha uloha)
        {
            bool bReturn = false;
            // An id of 0 skips all work and returns false.
            if (id != 0L)
            {
                Data.ZajisteniPure zajist = new ZajisteniPure(DRAVIDOR, base.DbLibWrapper, CodeLanguage, id, true);

                // On a failed load, LastError and ErrorInfo are copied here before returning
                // false.
                if (zajist.IsLoaded == false)
                {
                    if ((zajist.LastError != null))
                        mLastError = zajist.LastError;

                    if (!string.IsNullOrEmpty(zajist.ErrorInfo))
                        base.ErrorInfo = zajist.ErrorInfo;

                    return bReturn;
                }

                if ((zajist != null))
                {
                    if (!zajist.SetUnlocked(userId, uloha))
                    {
                        base.ErrorInfo = string.Format("Chyba při odemykání záznamu:{0}.", zajist.ErrorInfo);
                        return bReturn;
                    }

                     
                    // Clearing who is updating, the task-history id and the update start date.
                    zajist.AktualizujeId = null;
                    zajist.historieUlohaId = null;
                    zajist.DatumZacatkuAktualizace = null;

                    id = zajist.SaveToSingleTable(true, userId);
                    // Success needs a positive id back from the save.
                    bReturn = id > 0;
                }

            }
            return bReturn;
        }

        #endregion

    }
}
