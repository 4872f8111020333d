/*
 * Tests reading limits, partners, task options and users, and changing a folder owner, all against
 * rows loaded from EssFixture.sql. The assertions depend on fixed ids from those rows. Reads go
 * through DataForOdm, OpceForKuAndOdm and UserDirectory. The owner change and the task-option fill
 * write to the shared data, and the Opce tests check the exact Czech validation messages returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.Common.DRAVIDOR;
using Services.Tests;
using Xunit;

namespace Ess.Tests
{
    /// <summary>
    /// Membership in the Ess collection makes xUnit build EssFixture once and run these tests one
    /// after another, so they all see the same loaded data.
    /// </summary>
    [Collection("Ess")]
    public class EssDataTests
    {
        [Fact]
        public void EssLimitReadsSublimitsMaturitiesPartnersAndCollaterals()
        {
            // Loads limit 77001 as seen from partner 900001. The sequence assertions below are
            // order-sensitive, so partners and sublimits must come back sorted as listed.
            ESSLimit limit = DataForOdm.GetEssLimit(EssFixture.Db(), 77001, 900001, "test");

            Assert.Equal(1000000m, limit.Limit.Amount);
            Assert.Equal("CZK", limit.Limit.Currency);
            Assert.Equal("yes", limit.Limit.Revolving);
            Assert.Equal(new DateTime(2030, 12, 31), limit.Limit.DateOfExpiry);
            Assert.Equal(new DateTime(2030, 1, 1), limit.Limit.LastAvailbilityDate);
            Assert.Equal(new DateTime(2024, 3, 1), limit.Limit.StartDate);
            Assert.Equal(new long[] { 900001, 900002 }, limit.Limit.ListOfPartners.Select(p => p.IdPartner));
            Assert.Equal(new long[] { 5551 }, limit.Limit.IdCollaterals);
            Assert.True(limit.Limit.Secured);
            Assert.True(limit.Limit.Multicustomer);
            Assert.Equal("1000", limit.Fees[0].Amount);

            // The sublimits come back in id order, which is why index 0 is checked as sublimit
            // 77011 and index 1 as the unsecured EUR sublimit.
            Assert.Equal(new long[] { 77011, 77012 }, limit.Limit.ListOfSublimits.Select(s => s.SublimitID));
            ESSLimitLimitSublimit overdraft = limit.Limit.ListOfSublimits[0];
            Assert.Equal(new DateTime(2029, 6, 30), overdraft.DateOfExpiry);
            Assert.Equal(new long[] { 5551 }, overdraft.IdCollaterals);
            Assert.Equal(900001, overdraft.ListOfPartners.Single().IdPartner);
            Assert.Equal("EUR", limit.Limit.ListOfSublimits[1].Currency);
            Assert.False(limit.Limit.ListOfSublimits[1].Secured);

            // The collaterals queried for sublimit 77011 and partner 900001 must match the single
            // collateral already seen on the limit and on that sublimit.
            Assert.Equal(new long[] { 5551 }, DataForOdm.GetEssLimitCollaterals(EssFixture.Db(), 77011, 900001, true));
        }

        [Fact]
        public void ApprovedLimitsOfAPartnerCarryItsDisplayName()
        {
            // Single() requires partner 900001 to have exactly one approved limit in the fixture.
            // The partner's display name comes with it.
            LimitInfo li = DataForOdm.GetLimitsForPartners(EssFixture.Db(), new long[] { 900001 }).Single();

            Assert.Equal(77001, li.IdLimit);
            Assert.Equal(1000000m, li.LimitValue);
            Assert.True(li.IsFrame);
            Assert.Equal("Alfa a.s.", li.PartnerName);
        }

        [Fact]
        public void FolderOwnerChangeMovesAnalysisAndActiveStep()
        {
            // The owner change gets both the DB and the WF connections. Each query below filters
            // on localtimestamp between VALIDFROM and VALIDTO, so only the row valid now is
            // compared, not closed history rows.
            DataForDealPipeline.SetFolderOwner(EssFixture.Db(), EssFixture.Wf(), 900001, 900101, "test");

            Assert.Equal(900101L, Sql.Scalar("select IDUSER from RM_FOLDERUSER where IDFOLDER = 900001 and IDFOLDERUSERTYPE = 1 and localtimestamp between VALIDFROM and VALIDTO"));
            // the new owner is an analyst (21002): the folder's analysis role and analyst go to him too
            Assert.Equal(900101L, Sql.Scalar("select IDUSER from RM_FOLDERROLEUSER where IDFOLDER = 900001 and IDUSERGROUP = 21002 and localtimestamp between VALIDFROM and VALIDTO"));
            Assert.Equal(900101L, Sql.Scalar("select IDUSER from RM_FOLDERUSER where IDFOLDER = 900001 and IDFOLDERUSERTYPE = 2 and localtimestamp between VALIDFROM and VALIDTO"));
            // The active workflow step of the folder moves to the new owner along with the folder
            // rows.
            Assert.Equal(900101L, Sql.Scalar("select IDOWNER from STEP where IDSTEP = 990001"));
        }

        [Fact]
        public void TaskOptionsTakenFromTheLimitAndValidated()
        {
            var db = EssFixture.Db();
            // Fills the options of task 990777 from the limit linked to folder 900001 and returns
            // true on success. GetTaskOpce then reads what was stored.
            Assert.True(OpceForKuAndOdm.FillTaskOpceFromEssLimit(db, 990777, 900001));

            Opce opce = OpceForKuAndOdm.GetTaskOpce(db, 990777);
            Assert.True(opce.LimitOpce);
            Assert.True(opce.MimoradnaSplatka);
            Assert.Equal(201, opce.MimoradnaSplatkaBanka.Pravo);
            Assert.Equal(new DateTime(2030, 12, 31), opce.MimoradnaSplatkaBanka.KonecneDatum);
            Assert.Equal(1000000m, opce.MimoradnaSplatkaBanka.Vyse);
            // Only the bank side of the early repayment was filled from the limit, so the client
            // side keeps no right set.
            Assert.Null(opce.MimoradnaSplatkaKlient.Pravo);

            // the bank side is filled only in part: the header line and one line per missing field
            List<string> messages = opce.Validate(db, true);
            Assert.Equal("Mimořádná splátka: chybí povinné údaje:", messages[0]);
            Assert.Contains(" - Počáteční datum (Banka) ", messages);
            // Five messages means the header line plus four lines, one for each missing bank
            // field.
            Assert.Equal(5, messages.Count);
        }

        [Fact]
        public void IncompleteProlongationIsReportedUnderItsOwnHeader()
        {
            Opce opce = new Opce { LimitOpce = true, ProdlouzeniSplatnosti = true };
            opce.ProdlouzeniSplatnostiBanka.Pravo = 201;

            // Validate accepts a null connection here. A partly filled prolongation is reported
            // under its own header at index 0, not under the early-repayment one.
            Assert.Equal("Prodloužení splatnosti: chybí povinné údaje:", opce.Validate(null, true)[0]);
        }

        [Fact]
        public void PercentageFeeIsCheckedOnThePercentage()
        {
            OpceMimoradnaSplatka ms = new OpceMimoradnaSplatka { PocatecniDatum = new DateTime(2025, 1, 1), KonecneDatum = new DateTime(2030, 12, 31),
                Frekvence = 1, Limit = 1, Vyse = 1000m, Pravo = 201, PoplatekTyp = 301, PoplatekProc = 1.5m };
            List<string> messages = new List<string>();

            // With only PoplatekProc given as the fee amount, the check passes and adds nothing to
            // the list passed by ref.
            Assert.True(ms.Validate(ref messages, "Banka", EssFixture.Db()));
            Assert.Empty(messages);
        }

        [Fact]
        public void UserDirectoryFindsUsersRolesAndTeams()
        {
            var db = EssFixture.Db();
            List<User> found;
            Assert.True(UserDirectory.SearchUser(db, new List<SearchMask> { new SearchMask { Code = "AUTHNAME", Value = "ess_test" } }, 10, out found));
            // The search by AUTHNAME matches two users. The names are sorted before comparing, so
            // the order of the search results does not matter.
            Assert.Equal(new[] { "Analytická Jana", "Manažer Petr" }, found.Select(u => u.Name).OrderBy(n => n));

            List<Role> roles;
            Assert.True(UserDirectory.GetRolesForUser(db, 900101, null, out roles));
            Assert.Equal("ANA", roles.Single().Code);

            List<User> team;
            Assert.True(UserDirectory.GetUsersInTeam(db, "TEAM1", out team));
            Assert.Equal(2, team.Count);
            // Users 900101 and 900102 share a group, but user 1 does not share a group with
            // 900101.
            Assert.True(UserDirectory.AreUsersInSameGroup(db, 900101, 900102, null));
            Assert.False(UserDirectory.AreUsersInSameGroup(db, 900101, 1, null));
        }

        [Fact]
        public void UnknownSearchAttributeFailsTheLookup()
        {
            List<User> found;
            // An unsupported search code makes SearchUser return false. It still sets found to an
            // empty list: Assert.Empty would throw on null.
            Assert.False(UserDirectory.SearchUser(EssFixture.Db(), new List<SearchMask> { new SearchMask { Code = "PHONE", Value = "1" } }, 10, out found));
            Assert.Empty(found);
        }
    }
}
