/*
 * Models a partner record as a serializable aggregate of identity data, addresses, identity
 * documents, care assignments and contacts, and works out display values from those lists each
 * time a getter is read. The derived getters search the lists with LINQ and fall back step by
 * step. The mail address goes from a preferred non-residency entry to MAIL1–MAIL9 and then to
 * residency. The identity document is chosen by validity and type priority, and contacts by an
 * explicit code, then a default code, then medium type. Because Address, IdentityDocument and
 * Contact are structs, a failed FirstOrDefault yields a default value rather than null, so the
 * getters test a string field to detect a miss. Nothing is cached, and the lists must be assigned
 * before the getters that read them are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.Common.Services.Code;
using log4net;

namespace NORSATIX.Isor.Common.Services
{
    [Serializable]
    public class Partner
    {
        #region Vlastnosti

        public long IdPartner { get; set; }

        /// <summary>
        /// Zero, the default for long, means no successor; HasPartnerSuccesor treats only positive
        /// values as set.
        /// </summary>
        public long IdPartnerSuccessor { get; set; }

        public DateTime? Fusion_AcceptedAt { get; set; }

       
        public bool HasPartnerSuccesor
        {
            get
            {
                return IdPartnerSuccessor > 0;
            }
        }

       
        public bool IsPartnerObsolete
        {
            get
            {
                // Any stored date, past or future, marks the partner obsolete; the date is never
                // compared with the current time.
                return Fusion_AcceptedAt.HasValue;
            }
        }

        public long IdSubject { get; set; }
        public long? IdInfoKlient { get; set; }
        public long? IdSiebel { get; set; }        
        public string TS { get; set; }
        public string MIDAS { get; set; }
        public string TIGER { get; set; }
        public string LEI { get; set; }
        public string Type { get; set; }
        public bool FinInstitution { get; set; }
        
        public string DisplayName { get; set; }

        public string Name { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public string TitleBefore { get; set; }
        public string TitleAfter { get; set; }
        /// <summary>
        /// Picks IdentificationNumber only when Type is exactly "FO"; every other Type, including
        /// null, gives IdentNumber. ToString branches on "PO" instead, so for a Type that is
        /// neither value the two pick different numbers.
        /// </summary>
        public string DisplayIdent 
        {
            get
            {
                return Type == "FO" ? IdentificationNumber : IdentNumber;
            }
        }
        public string IdentNumber { get; set; }
        public string IdentificationNumber { get; set;  }
        public string TaxIdentNumber { get; set; }
        public DateTime BirthDate { get; set; }
        public string BirthPlace { get; set; }
        public Register Register { get; set; }

        public List<Address> Addresses { get; set; }

        public Address ResidencyAddress
        {
            get
            {
                // Returns default(Address), whose AddressType is null, when no residency entry
                // exists; LINQ throws if Addresses is null.
                return Addresses.Where(a => a.AddressType == "RESIDENCY").FirstOrDefault();
            }
        }

       
        public Address MailAddress
        {
            get
            {
                // First looks for a preferred address whose type is not RESIDENCY; a miss gives
                // default(Address), and its null AddressType is what the check below tests.
                Address a = Addresses.Where(a2 => a2.AddressType != "RESIDENCY" && a2.PrefferedFlag).FirstOrDefault();
                if (!string.IsNullOrEmpty(a.AddressType))
                { return a; }
                else
                {
                    // Then tries MAIL1 through MAIL9 in that order (i runs 1 to 9), taking the
                    // first list entry of each type. For example, with only MAIL3 and RESIDENCY
                    // present and neither preferred, MAIL3 is returned.
                    for (int i = 1; i < 10; i++)
                    {
                        a = Addresses.Where(a2 => a2.AddressType == "MAIL" + i).FirstOrDefault();
                        if (!string.IsNullOrEmpty(a.AddressType))
                        { return a; }
                    }
                    // Last resort; this can itself be default(Address) when no residency entry
                    // exists.
                    return ResidencyAddress;
                }
            }
        }

        public long? IdCountry { get; set; }
        public string Sex { get; set;  }
        
        public long? IdLegalForm { get; set; }
        public string LegalForm { get; set; }
        public List<IdentityDocument> IdentityDocument { get; set; }

        // Ale jen platne
        public IdentityDocument PriorityDocument
        {
            get
            {
                // The validity window runs from ValidFrom inclusive to ValidTo exclusive, measured
                // against local DateTime.Now, which is read anew for each comparison.
                if (this.IdentityDocument == null
                    || this.IdentityDocument.Count(t => t.ValidFrom <= DateTime.Now && t.ValidTo > DateTime.Now) == 0)
                {
                    // With no list or no currently valid document, a default struct is returned
                    // whose strings are null and whose dates are DateTime.MinValue, so callers
                    // never get null here.
                    return new IdentityDocument();
                }
                // OrderBy is stable, so among valid documents of equal priority the earliest in
                // the list wins. For example, a valid P02 followed by a valid P01 gives the P01.
                return this.IdentityDocument
                    .Where(t => t.ValidFrom <= DateTime.Now && t.ValidTo > DateTime.Now)
                    .OrderBy(x => x.DocumentTypePriority).FirstOrDefault();
            }
        }

        public string PrefferedEmailAddress { get; set;  }
        public string PrefferedFaxNumber { get; set; }
        public string PrefferedLandlineNumber { get; set; }
        public string PrefferedMobileNumber { get; set; }


        public long? GamsClient { get; set; }
        public string Pam { get; set; }
        public string PamUnit { get; set; }
        public long? PamRbCz { get; set; }
        public string Gics { get; set; }
        public long? Coconut { get; set; }
        public string Crs { get; set; }

        public List<EmployeeInfo> PartnerCareItems { get; set; }

        public string Rating { get; set; }

        public string RatingModel { get; set; }

        public DateTime? RatingApprovalDate { get; set; }

        public string CountryOfRisk { get; set; }

        /// <summary>
        /// Returns the FirstOrDefault result for type "PrimaryCare.Business". The RiskManager and
        /// RiskAnalyst getters below follow the same pattern with their own type strings, and each
        /// needs PartnerCareItems to be non-null.
        /// </summary>
        public EmployeeInfo PrimaryCareBussines
        {
            get
            {
                return PartnerCareItems.Where(t => t.Type == "PrimaryCare.Business").FirstOrDefault();
            }
        }

        public EmployeeInfo PrimaryCareRisk
        {
            get
            {
                return PartnerCareItems.Where(t => t.Type == "PrimaryCare.RiskManager").FirstOrDefault();
            }
        }
        public EmployeeInfo PrimaryCareAnalyst
        {
            get
            {
                return PartnerCareItems.Where(t => t.Type == "PrimaryCare.RiskAnalyst").FirstOrDefault();
            }
        }

        public List<Contact> AllContacts { get; set; }

        public bool RegistrSmluv { get; set; }

        /// <summary>
        /// Returns the DisplayContact text of the first usable contact. It tries the exact
        /// ContactType code first, skipping this step when code is empty, then defaultCode, then
        /// the first contact of mediumType. A candidate counts only when its ContactValue is
        /// non-empty; otherwise the next step runs. Returns an empty string when nothing qualifies
        /// or AllContacts is null or empty.
        /// </summary>
        public string FindContactByCode(string code, string defaultCode, int mediumType)
        {
            // Records the last step reached so any exception can be rethrown with the step
            // appended to its message. For example, with code empty and a contact whose
            // ContactType is null, the Equals call in the defaultCode search throws and surfaces
            // as "... ve fázi 6".
            string fazein = "1";
            try
            {
                if (AllContacts == null || AllContacts.Count == 0)
                {
                    fazein = "2";
                    return string.Empty;
                }
                fazein = "3";
                object entry = null;
                if (!string.IsNullOrEmpty(code))
                {
                    fazein = "4";
                    entry = AllContacts.Where(c => c.ContactType.Equals(code)).FirstOrDefault();
                }
                // Contact is a struct, so a miss yields a boxed default Contact rather than null;
                // the ContactValue check is what makes a miss fall through to the next step.
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        fazein = "5";
                        return ((Contact)entry).DisplayContact;
                    }
                }
                fazein = "6";
                entry = AllContacts.Where(c => c.ContactType.Equals(defaultCode)).FirstOrDefault();
                fazein = "7";
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        fazein = "8";
                        return ((Contact)entry).DisplayContact;
                    }
                }
                fazein = "9";
                entry = AllContacts.Where(c => c.MediumType == mediumType).FirstOrDefault();
                fazein = "10";
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        fazein = "11";
                        return ((Contact)entry).DisplayContact;
                    }
                }
                fazein = "12";
                return string.Empty;
            }
            catch (Exception x)
            {
                // The caught exception is kept as InnerException, so its stack trace remains
                // reachable.
                throw new Exception(x.Message + " ve fázi " + fazein, x);
            }
        }

        /// <summary>
        /// Uses the same three-step fallback as the string overload, but reports the matching
        /// contact's raw ContactType and ContactValue through the out parameters instead of
        /// DisplayContact. It does not skip the first step when code is empty. Both outs are empty
        /// strings whenever it returns false, and exceptions propagate without a step note.
        /// </summary>
        public bool FindContactByCode(string code, string defaultCode, int mediumType, out string outCode, out string outValue)
        {
            outCode = outValue = string.Empty;
            if (AllContacts == null || AllContacts.Count == 0)
            {
                return false;
            }
            object entry = AllContacts.Where(c => c.ContactType.Equals(code)).FirstOrDefault();
            if (entry != null)
            {
                if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                {
                    outCode = ((Contact)entry).ContactType;
                    outValue = ((Contact)entry).ContactValue;
                    return true;
                }
            }
            entry = AllContacts.Where(c => c.ContactType.Equals(defaultCode)).FirstOrDefault();
            if (entry != null)
            {
                if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                {
                    outCode = ((Contact)entry).ContactType;
                    outValue = ((Contact)entry).ContactValue;
                    return true;
                }
            }
            entry = AllContacts.Where(c => c.MediumType == mediumType).FirstOrDefault();
            if (entry != null)
            {
                if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                {
                    outCode = ((Contact)entry).ContactType;
                    outValue = ((Contact)entry).ContactValue;
                    return true;
                }
            }
            return false;
        }

        // Priorita IsorPrefferedFlag > SiebelPreferred > Prvni

        public List<Contact> AllContacts_Phone
        {
            get
            {
                // Builds a new list on every access, so getters that read it several times filter
                // AllContacts again each time; LINQ throws if AllContacts is null.
                return AllContacts.Where(c => c.MediumType == Contact.LANDLINE_NUMBER).ToList();
            }
        }
        public string IsorPrefferedPhone
        {
            get
            {

                // Only the first contact of each tier is examined. A flagged contact with an empty
                // value sends the search on to the next tier, so a second flagged contact is never
                // reached.
                object entry = AllContacts_Phone.Where(c => c.IsorPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                entry = AllContacts_Phone.Where(c => c.SiebelPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                // Falls back to the first landline contact regardless of flags.
                entry = AllContacts_Phone.FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Uses the same first two tiers but tests ContactType instead of ContactValue and has no
        /// first-contact tier. With no flags set this returns empty while IsorPrefferedPhone
        /// returns the first contact's value.
        /// </summary>
        public string IsorPrefferedPhoneCode
        {
            get
            {

                object entry = AllContacts_Phone.Where(c => c.IsorPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactType))
                    {
                        return ((Contact)entry).ContactType;
                    }
                }
                entry = AllContacts_Phone.Where(c => c.SiebelPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactType))
                    {
                        return ((Contact)entry).ContactType;
                    }
                }
                return string.Empty;
            }
        }

        public List<Contact> AllContacts_Mobil
        {
            get
            {
                // Filters on MOBILE_NUMBER (2) and, like the landline list, builds a new list on
                // each access.
                return AllContacts.Where(c => c.MediumType == Contact.MOBILE_NUMBER).ToList();
            }
        }
        /// <summary>
        /// Applies the same three tiers as IsorPrefferedPhone to mobile contacts.
        /// </summary>
        public string IsorPrefferedMobil
        {
            get
            {
                object entry = AllContacts_Mobil.Where(c => c.IsorPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                entry = AllContacts_Mobil.Where(c => c.SiebelPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                entry = AllContacts_Mobil.FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Mirrors IsorPrefferedPhoneCode for mobile contacts, with two tiers and no first-contact
        /// fallback.
        /// </summary>
        public string IsorPrefferedMobilCode
        {
            get
            {
                object entry = AllContacts_Mobil.Where(c => c.IsorPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactType))
                    {
                        return ((Contact)entry).ContactType;
                    }
                }
                entry = AllContacts_Mobil.Where(c => c.SiebelPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactType))
                    {
                        return ((Contact)entry).ContactType;
                    }
                }
                return string.Empty;
            }
        }


        public List<Contact> AllContacts_Fax
        {
            get
            {
                // Filters on FAX_NUMBER (3), building a new list on each access.
                return AllContacts.Where(c => c.MediumType == Contact.FAX_NUMBER).ToList();
            }
        }

        /// <summary>
        /// Applies the same three tiers as IsorPrefferedPhone to fax contacts.
        /// </summary>
        public string IsorPrefferedFax
        {
            get
            {
                object entry = AllContacts_Fax.Where(c => c.IsorPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                entry = AllContacts_Fax.Where(c => c.SiebelPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                entry = AllContacts_Fax.FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Mirrors IsorPrefferedPhoneCode for fax contacts, so with no flags set it returns empty
        /// even when IsorPrefferedFax is not.
        /// </summary>
        public string IsorPrefferedFaxCode
        {
            get
            {
                object entry = AllContacts_Fax.Where(c => c.IsorPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactType))
                    {
                        return ((Contact)entry).ContactType;
                    }
                }
                entry = AllContacts_Fax.Where(c => c.SiebelPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactType))
                    {
                        return ((Contact)entry).ContactType;
                    }
                }
                return string.Empty;
            }
        }



        public List<Contact> AllContacts_Email
        {
            get
            {
                // Filters on EMAIL_ADDRESS (4), building a new list on each access.
                return AllContacts.Where(c => c.MediumType == Contact.EMAIL_ADDRESS).ToList();
            }
        }
        /// <summary>
        /// Applies the same three tiers as IsorPrefferedPhone to email contacts.
        /// </summary>
        public string IsorPrefferedEmail
        {
            get
            {
                object entry = AllContacts_Email.Where(c => c.IsorPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                entry = AllContacts_Email.Where(c => c.SiebelPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                entry = AllContacts_Email.FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactValue))
                    {
                        return ((Contact)entry).ContactValue;
                    }
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Mirrors IsorPrefferedPhoneCode for email contacts, with two tiers and no first-contact
        /// fallback.
        /// </summary>
        public string IsorPrefferedEmailCode
        {
            get
            {
                object entry = AllContacts_Email.Where(c => c.IsorPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactType))
                    {
                        return ((Contact)entry).ContactType;
                    }
                }
                entry = AllContacts_Email.Where(c => c.SiebelPreferredFlag).FirstOrDefault();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(((Contact)entry).ContactType))
                    {
                        return ((Contact)entry).ContactType;
                    }
                }
                return string.Empty;
            }
        }
        
        #endregion Vlastnosti

        #region spolecne metody

        /// <summary>
        /// Type "PO" selects the IČO label and IdentNumber; any other Type, including "FO" or null,
        /// selects RČ and IdentificationNumber. For example, DisplayName "A", Type "PO" and
        /// IdentNumber "123" give "A (IČO: 123)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1}: {2})",
                DisplayName,
                Type == "PO" ? "IČO" : "RČ",
                Type == "PO" ? IdentNumber : IdentificationNumber
                );
        }
        #endregion


    }

    #region Register
    [Serializable]
    public struct Register
    {
        public string RegNr { get; set; }
        public string Sz { get; set; }
        public string O { get; set; }

    }
    #endregion

    #region Address
    /// <summary>
    /// String values for Address.AddressType. Partner builds the MAIL names as "MAIL" + i, which
    /// match these constants, and compares against the literal "RESIDENCY".
    /// </summary>
    public class AddressType
    {
        public const string RESIDENCY = "RESIDENCY";
        public const string MAIL1 = "MAIL1";
        public const string MAIL2 = "MAIL2";
        public const string MAIL3 = "MAIL3";
        public const string MAIL4 = "MAIL4";
        public const string MAIL5 = "MAIL5";
        public const string MAIL6 = "MAIL6";
        public const string MAIL7 = "MAIL7";
        public const string MAIL8 = "MAIL8";
        public const string MAIL9 = "MAIL9";
    }

    [Serializable]
    public struct Address
    {
        public string AddressXml { get; set; }
        public string AddressType { get; set; }
        public bool PrefferedFlag { get; set; }
        public string AddressSee { get; set; }
        public string Street { get; set; }
        public string Nr { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string AdditionalInfo { get; set; }

       
        public string Row1
        {
            get
            {
                // Joins Street and Nr with a space and trims, so a missing Nr or Street leaves no
                // stray space; null parts format as empty.
                return string.Format("{0} {1}", Street, Nr).Trim();
            }
        }
        public string Row2
        {
            get
            {
                // Adds ", " before Country only when Country is non-empty. For example, Zip "100",
                // City "B" and Country "C" give "100 B, C", and without Country the result is "100
                // B".
                return string.Format("{0} {1}{2}{3}",
                    Zip,
                    City,
                    string.IsNullOrEmpty(Country) ? "" : ", ",
                    Country
                    ).Trim();
            }
        }
    }
    #endregion

    #region IdentityDocument
    [Serializable]
    public struct IdentityDocument
    {
        public string DocumentType { get; set; }

        public string DocumentTypeName
        {
            get
            {
                // Maps the three known codes to short labels and returns any other code unchanged,
                // including null.
                switch (DocumentType)
                {
                    case "P01":
                        return "OP";
                    case "P02":
                        return "PAS";
                    case "P03":
                        return "Povolení k pobytu";
                    default:
                        return DocumentType;
                }
            }
        }

        public int DocumentTypePriority
        {
            get
            {
                // A lower value sorts first in Partner.PriorityDocument: P01 comes before P02,
                // which comes before P03, and every other code, including null, ranks last at 99.
                switch (DocumentType)
                {
                    case "P01":
                        return 1;
                    case "P02":
                        return 2;
                    case "P03":
                        return 3;
                    default:
                        return 99;
                }
            }
        }

        public string Identifier { get; set; }
        public string Issuer { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
    }
    #endregion

    #region Contact

    [Serializable]
    public struct Contact
    {
        /// <summary>
        /// MediumType values used by Partner's AllContacts_* filters and by the mediumType argument
        /// of FindContactByCode.
        /// </summary>
        public const int LANDLINE_NUMBER = 1;
        public const int MOBILE_NUMBER = 2;
        public const int FAX_NUMBER = 3;
        public const int EMAIL_ADDRESS = 4;

        public int MediumType { get; set; }
        public string ContactType { get; set; }
        public string ContactName { get; set; }
        public string ContactValue { get; set; }
        public bool UndeliverableFlag { get; set; }
        public bool SiebelPreferredFlag { get; set; }
        public bool IsorPreferredFlag { get; set; }

        public string DisplayContact
        {
            get
            {
                // Concatenates type and value with ": ", so ContactType "T" and ContactValue "5"
                // give "T: 5"; null parts become empty.
                return ContactType + ": " + ContactValue;
            }
        }
    }

    #endregion

    #region PartnerDataObject

    /// <summary>
    /// Carries a subset of the partner's identity fields, in which HasPartnerSuccesor and
    /// IsPartnerObsolete are stored flags rather than being derived as in Partner.
    /// </summary>
    [Serializable]
    public struct PartnerInfo
    {
        public long IdPartner { get; set; }

        
        public bool HasPartnerSuccesor { get; set; }

      
        public bool IsPartnerObsolete { get; set; }

        public long IdSubject { get; set; }
        public string DisplayName { get; set; }

        public string DisplayIdent
        {
             get
            {
                // Unlike Partner.DisplayIdent, this ignores any type and prefers
                // IdentificationNumber whenever it is non-empty, falling back to IdentNumber.
                return string.IsNullOrEmpty(IdentificationNumber) ? IdentNumber : IdentificationNumber;
            }
        }
        public string IdentNumber { get; set; }
        public string IdentificationNumber { get; set; }

    }
    #endregion



}
