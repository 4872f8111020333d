/*
 * Checks SubjectDirectory and IsrPartner against database tables. NewCompany inserts a company
 * into the subject register tables SD_SUBJECT and SD_ATTRIBUTE; each test then calls a service and
 * reads the local partner tables, RM_PARTNER and related, directly with SQL. Searching or
 * refreshing a subject maps it to a local partner, recorded in SD_LOCALCODE, and later calls look
 * the partner up by that id. Every test builds its own rows from random IC numbers and names from
 * Sql.Unique, and none deletes them. The Collection attribute keeps xUnit from running these tests
 * in parallel with other classes in the same collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.Common.Services;
using Xunit;

namespace Services.Tests
{
	[Collection("StandIn")]
	public class PartnerTests
	{
		/// <summary>
		/// Passed as the acting user to the refresh and synchronize calls.
		/// </summary>
		private readonly TestUser me = new TestUser();

		public PartnerTests()
		{
			// xUnit builds a new instance for each test, so this runs before every test.
			TestUser.EnsureHttpContext();
		}

		/// <summary>A company in the stand-in partner register: its SD id.</summary>
		internal static long NewCompany(string name, string ic)
		{
			// The subject id comes from the insert's returning clause, and the attribute rows
			// below are keyed to it.
			long id = Sql.Long("insert into SD_SUBJECT (SUBJECTTYPE, NAME) values ('LOCAL_PO', @n) returning IDSUBJECT", "n", name);
			foreach (var a in new Dictionary<string, string> { { "Tradename", name }, { "IC", ic }, { "LegalForm", "112" }, { "CustomerType", "11" },
				{ "ContactAddress", "<Address><AddressType>residency</AddressType><Street>Hlavní</Street><HouseNumber>1</HouseNumber><City>Praha</City></Address>" } })
				Sql.Scalar("insert into SD_ATTRIBUTE (IDSUBJECT, CODE, VALUE) values (@id, @c, @v)", "id", (int)id, "c", a.Key, "v", a.Value);
			// Only register rows exist at this point; no RM_PARTNER row is created here, so a
			// local partner appears only once a service call maps the subject.
			return id;
		}

		[Fact]
		public void SearchPartners_ByIc_MapsSubjectToLocalPartner_ThenLoadsItById()
		{
			// Next's upper bound is exclusive, so the IC is an eight-digit number from 10000000 to
			// 99999998, and an IC search finds just this company unless an earlier row shares it.
			string ic = new Random().Next(10000000, 99999999).ToString();
			string name = Sql.Unique("Firma ");
			long idSubject = NewCompany(name, ic);
			string warning;

			List<Partner> found = SubjectDirectory.SearchPartners(Db.Lib(), new[] { new SubjectDirectory.SearchMask { Attribute = "IC", Value = ic } }, 10, out warning, "isor");
			// Single() fails the test if the IC matched more than one partner.
			Partner loaded = SubjectDirectory.GetPartnerByIdPartner(Db.Lib(), found.Single().IdPartner, "isor");

			// An empty warning means the hit count stayed within the maximum of 10.
			Assert.Equal("", warning);
			Assert.Equal(idSubject, found[0].IdSubject);
			Assert.Equal(name, found[0].DisplayName);
			Assert.Equal(found[0].IdPartner, IsrPartner.GetMappedPartner(Db.Lib(), idSubject.ToString()));
			// The mapping row stores the partner id as text in LOCALCODE against the subject id.
			Assert.Equal(idSubject.ToString(), Convert.ToString(Sql.Scalar("select IDSUBJECT from SD_LOCALCODE where LOCALCODE = @c", "c", found[0].IdPartner.ToString())));
			Assert.Equal(name, loaded.Name);
			Assert.Equal(ic, loaded.IdentNumber);
			Assert.Equal("PO", loaded.Type);
			Assert.True(loaded.FinInstitution);
			// The single ContactAddress XML attribute becomes the partner's only address.
			Assert.Equal("Praha", loaded.Addresses.Single().City);
			Assert.Equal(name, IsrPartner.GetPartnerName(Db.Lib(), found[0].IdPartner));
		}

		[Fact]
		public void RefreshPartnerFromSD_StoresRegisterData_OnceUntilItChanges()
		{
			string ic = new Random().Next(10000000, 99999999).ToString();
			long idSubject = NewCompany(Sql.Unique("Synchronizovaná "), ic);
			// DIC and ContractsRegister are added on top of NewCompany's attributes; the asserts
			// expect them in TAXIDENTNUMBER and in the REGISTR_SMLUV detail.
			Sql.Scalar("insert into SD_ATTRIBUTE (IDSUBJECT, CODE, VALUE) values (@id, 'DIC', @v), (@id, 'ContractsRegister', 'Y')", "id", (int)idSubject, "v", "CZ" + ic);
			// the banker in charge: an employee of the directory whose WS id belongs to a portal user
			string code = Sql.Unique("b");
			long idEmployee = Sql.Long("insert into ED_EMPLOYEE (CODE, AUTHNAME, FORENAME, SURNAME) values (@c, @a, 'Bára', 'Bankéřová') returning ID", "c", code, "a", "bank\\" + code);
			long idBanker = Sql.Long("insert into RM_USER (IDUSER, AUTHNAME, FIRSTNAME, SURNAME) values (nextval('RM_USER_SEQ'), @a, 'Bára', 'Bankéřová') returning IDUSER", "a", code);
			// Links the portal user to the employee id. The refresh has to follow the chain from
			// the Code in the care XML to this user to fill RM_PARTNERCARE.
			Sql.Scalar("insert into RM_USERWSID (IDUSER, WSID) values (@u, @w)", "u", idBanker, "w", (int)idEmployee);
			Sql.Scalar("insert into SD_ATTRIBUTE (IDSUBJECT, CODE, VALUE) values (@id, 'PrimaryCare.Business', @v)", "id", (int)idSubject,
				"v", "<Employee><Code>" + code + "</Code><Name>Bára Bankéřová</Name><Email>bara@localhost</Email></Employee>");

			// No search ran first, so the mapping read afterwards must be created by this refresh.
			bool first = SubjectDirectory.RefreshPartnerFromSD(Db.Lib(), idSubject, me);
			// Nothing changed between the two calls, so the second refresh reports false.
			bool again = SubjectDirectory.RefreshPartnerFromSD(Db.Lib(), idSubject, me);
			long idPartner = IsrPartner.GetMappedPartner(Db.Lib(), idSubject.ToString());

			Assert.True(first);
			Assert.False(again);
			Assert.Equal("CZ" + ic, Convert.ToString(Sql.Scalar("select TAXIDENTNUMBER from RM_PARTNER where IDPARTNER = @id", "id", idPartner)));
			Assert.Equal("Y", IsrPartner.GetPartnerDetail(Db.Lib(), idPartner)["REGISTR_SMLUV"]);
			Assert.Equal(idBanker, Sql.Long("select IDUSER from RM_PARTNERCARE where IDPARTNER = @id and CARETYPE = 'PrimaryCare.Business'", "id", idPartner));
			Assert.Equal("Praha", IsrPartner.GetPartnerAddresses(Db.Lib(), idPartner).Rows[0]["CITY"]);

			// Changing one register attribute makes the next refresh report true again and
			// overwrite the stored city.
			Sql.Scalar("update SD_ATTRIBUTE set VALUE = replace(VALUE, 'Praha', 'Brno') where IDSUBJECT = @id and CODE = 'ContactAddress'", "id", (int)idSubject);
			Assert.True(SubjectDirectory.RefreshPartnerFromSD(Db.Lib(), idSubject, me));
			Assert.Equal("Brno", IsrPartner.GetPartnerAddresses(Db.Lib(), idPartner).Rows[0]["CITY"]);
		}

		[Fact]
		public void SynchronizePartnerWithSD_Batch_StoresRegisterDataAsBatch()
		{
			string ic = new Random().Next(10000000, 99999999).ToString();
			NewCompany(Sql.Unique("Dávková "), ic);
			string warning;
			// The search creates the local partner that the synchronize call needs by id.
			long idPartner = SubjectDirectory.SearchPartners(Db.Lib(), new[] { new SubjectDirectory.SearchMask { Attribute = "IC", Value = ic } }, 10, out warning, "isor").Single().IdPartner;

			// The last argument selects batch mode, which the test expects to set
			// IS_BATCH_UPDATE_SD to 1.
			Assert.True(SubjectDirectory.SynchronizePartnerWithSD(Db.Lib(), idPartner, me, true));
			Assert.Equal(1L, Sql.Long("select IS_BATCH_UPDATE_SD from RM_PARTNER where IDPARTNER = @id", "id", idPartner));
		}

		[Fact]
		public void SearchPartners_MoreThanMax_WarnsAndCuts()
		{
			string name = Sql.Unique("Řetězec ");
			// Three companies share the name prefix with suffixes 0, 1 and 2, so a Tradename
			// search on the prefix finds three, one more than the limit of 2 passed below.
			for (int i = 0; i < 3; i++) NewCompany(name + i, new Random().Next(10000000, 99999999).ToString());
			string warning;

			List<Partner> found = SubjectDirectory.SearchPartners(Db.Lib(), new[] { new SubjectDirectory.SearchMask { Attribute = "Tradename", Value = name } }, 2, out warning, "isor");

			Assert.Equal(2, found.Count);
			// Over the limit, the list is cut to the maximum and the warning ends with a fixed
			// sentence.
			Assert.EndsWith("Upravte kriteria pro vyhledávání.", warning);
		}

		[Fact]
		public void GetPartnerByIdPartner_NotInRegister_FallsBackToLocalPartner()
		{
			// Only an RM_PARTNER row is inserted, with no SD_LOCALCODE mapping, so the lookup has
			// no subject to load and must build the partner from this row.
			long idPartner = Sql.Long("insert into RM_PARTNER (IDPARTNER, IDPARTNERTYPE, NAME, IDENTNUMBER) values (nextval('RM_PARTNER_SEQ'), 1, 'Místní s.r.o.', '12345678') returning IDPARTNER");

			Partner p = SubjectDirectory.GetPartnerByIdPartner(Db.Lib(), idPartner, "isor");

			Assert.Equal(idPartner, p.IdPartner);
			// With the row's partner type id, the fallback is expected to report Type PO.
			Assert.Equal("PO", p.Type);
			Assert.Equal("12345678", p.IdentNumber);
		}
	}
}
