/*
 * Plain value records for folders, credit limits and partners, holding public fields and no
 * behavior; a folder lists its partners.
 */
using NORSATIX.Isor.Common.DRAVIDOR;
using System;
using System.Collections.Generic;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public struct FolderInfo
    {
        public int IdFolder;
        public string Code;
        public string Name;
        /// <summary>
        /// As a reference inside a struct, this list is shared by every copy of a FolderInfo and is
        /// null in a default instance.
        /// </summary>
        public List<PartnerInfo> Partners;
    }

    public struct LimitInfo
    {
        public Int64 IdLimitVersion;
        public Int64 IdLimit;
        public string LimitName;
        public decimal LimitValue;
        public string LimitCurrency;
        public bool IsFrame;
        public string PartnerName;
    }

    public struct PartnerInfo
    {
        public Int32 IdPartner;
        public string Name;
        public string Ident;
    }
}
