/*
 * Tests generating and checking checklists from the Checklist business layer. Generate calls
 * EssFixture.Request, generates a limit checklist for fixed partner, folder and document ids, and
 * loads the result. The tests then change conditions, save, and reload to see what was stored. All
 * classes in the Ess collection share one fixture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using cz.belletix.db;
using NORSATIX.Isor.Checklist.BL;
using Xunit;

namespace Ess.Tests
{
    [Collection("Ess")]
    public class ChecklistTests
    {
        private static clChecklist Generate(DBLib db)
        {
            EssFixture.Request();
            long id = clChecklist.GenerateLimitChecklist(db, EssFixture.Wf(), 900001, 900001, 77001, 1, "test");
            return new clChecklist(db, id);
        }

        [Fact]
        public void LimitChecklistLoadsWithItsConditions()
        {
            clChecklist chl = Generate(EssFixture.Db());

            // The code starts with CHKL followed by the current year and month.
            Assert.StartsWith("CHKL/" + DateTime.Now.ToString("yyyy") + "/" + DateTime.Now.ToString("MM") + "/", chl.Code);
            Assert.Equal("INPROCESS", chl.StateCode);
            Assert.Equal(new[] { "STANDARD", "STANDARD", "EXTERNALY", "INTERNALY" }, chl.Conditions.Select(c => c.TypeCode));
            // The external condition's text is made of a fixed prefix, the description and a
            // trailing newline.
            Assert.Equal("Podmínka před čerpáním: Popis = Pojištění nemovitosti\n", chl.GetConditions("EXTERNALY").Single().Text);
            // the statement counts because its step (990002) is at template ST/001/04 in the workflow database
            Assert.Equal("Doložit výpis z katastru", chl.GetConditions("INTERNALY").Single().Text);
            Assert.Equal(4, chl.Conditions[0].ResultList.Count);
        }

        [Fact]
        public void ConditionsPassOnlyWhenEveryResultIsPositive()
        {
            DBLib db = EssFixture.Db();
            clChecklist chl = Generate(db);
            List<long> ids = new List<long> { chl.IdChecklist };
            string errors;

            // The check fails at first because no condition has a result yet.
            Assert.False(clChecklist.VerifyAllConditionsCheck(db, ids, out errors));
            Assert.Contains("nemají zadaný výsledek", errors);

            foreach (clChecklistCondition c in chl.Conditions)
            {
                c.FirstCheckIdResult = 501;
                c.FirstCheckResult = "Splněno";
            }
            // A single negative result is enough to fail the check, and the error message quotes
            // that result's name.
            chl.Conditions[1].FirstCheckIdResult = 503;
            chl.Conditions[1].FirstCheckResult = "Nesplněno";
            chl.Save(1, "test");
            Assert.False(clChecklist.VerifyAllConditionsCheck(db, ids, out errors));
            Assert.Contains("'Nesplněno'", errors);

            chl.Conditions[1].FirstCheckIdResult = 501;
            chl.Conditions[1].FirstCheckResult = "Splněno";
            chl.Save(1, "test");
            Assert.True(clChecklist.VerifyAllConditionsCheck(db, ids, out errors));
            // FirstCheckIdUser is expected to equal 1, the user id passed to Save.
            Assert.Equal(1L, new clChecklist(db, chl.IdChecklist).Conditions[1].FirstCheckIdUser);
        }

        [Fact]
        public void AddedConditionStaysOnlyOnceTheChecklistIsSaved()
        {
            DBLib db = EssFixture.Db();
            clChecklist chl = Generate(db);

            clChecklistCondition added = clChecklistCondition.CreateCondition(db, chl.IdChecklist, 1, 1, "test");
            Assert.Equal(3, added.Ordernum);
            // An added condition counts as temporary until the checklist is saved. Deleting
            // temporaries right away leaves the original four, while a condition added before Save
            // survives as the fifth.
            clChecklistCondition.DeleteTemporaryConditions(db, chl.IdChecklist, 1);
            Assert.Equal(4, new clChecklist(db, chl.IdChecklist).Conditions.Count);

            clChecklistCondition.CreateCondition(db, chl.IdChecklist, 1, 1, "test");
            chl.Save(1, "test");
            clChecklistCondition.DeleteTemporaryConditions(db, chl.IdChecklist, 1);
            Assert.Equal(5, new clChecklist(db, chl.IdChecklist).Conditions.Count);
        }

        [Fact]
        public void DrawdownNewVersionKeepsThePartner()
        {
            DBLib db = EssFixture.Db();
            EssFixture.Request();
            long id = clChecklist.GenerateDrawdownChecklist(db, EssFixture.Wf(), 77001, 900001, 1, "test");

            // The new version is loaded by the id that CreateChecklistDrawdownNewVersion returns,
            // and it must keep partner 900001.
            Assert.Equal(900001L, new clChecklist(db, clChecklist.CreateChecklistDrawdownNewVersion(db, id, 1, "test")).IdPartner);
        }

        [Fact]
        public void FolderCommentsOfOtherPartnersAreLeftOut()
        {
            // The partner id goes in as the string 900003, and of the folder's comments only that
            // partner's single row comes back, marked as checked.
            DataTable comments = clComments.GetFolderComments(EssFixture.Db(), 77001, null, "900003", false);

            DataRow comment = comments.Rows.Cast<DataRow>().Single();
            Assert.Equal(900003L, Convert.ToInt64(comment["IDDOCUMENT"]));
            Assert.Equal("Y", comment["CHECKED"]);
            Assert.Equal("Analytická Jana", comment["AUTHOR"]);
        }
    }
}
