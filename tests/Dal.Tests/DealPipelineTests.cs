/*
 * Tests the DealPipeline data access: the Vsechny queries of each DAO, the filters chained on
 * them, the update, invalidate and remove calls, and the limits of WhereIn. Most tests read rows
 * that already exist with fixed ids, such as regions 1 to 4, folders 950001 and 950002, and queue
 * items 1 and 2. Tests that write create their own rows with keys from NewId, and each test
 * disposes its ISOR_DP_Entities.Context through using.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NORSATIX.Isor.DealPipeline.DAL;
using Xunit;

namespace Dal.Tests
{
    public class DealPipelineTests
    {
        /// <summary>
        /// The seed comes from the clock so that keys differ between runs: Ticks % 1000000000 times
        /// 100. For example, 123456789 gives 12345678900, and the next NewId returns 12345678901.
        /// </summary>
        private static long lastId = DateTime.Now.Ticks % 1000000000L * 100;

        internal static long NewId()
        {
            return Interlocked.Increment(ref lastId);
        }

        /// <summary>
        /// The region is only added to ctx; it reaches the database when the caller runs
        /// SaveChanges.
        /// </summary>
        private static Region AddRegion(ISOR_DP_Entities ctx)
        {
            Region region = Region.CreateRegion(NewId(), "Test", TypRegionuEnum.REGION, new DateTime(2000, 1, 1), new DateTime(2999, 12, 31), true);
            ctx.AddToTable_Region(region);
            return region;
        }

        [Fact]
        public void Regions_ValidByType()
        {
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                IQueryable<Region> platne = DP_DAO_Region.Vsechny(ctx).Platne();
                List<long> regiony = platne.Region().Select(r => r.Id).ToList();
                Assert.Contains(1L, regiony);
                Assert.DoesNotContain(4L, regiony);     // PlatnostDo 2001
                Assert.Equal(new[] { 2L }, platne.Industry().Select(r => r.Id).ToArray());
                Assert.Equal(new[] { 3L }, platne.Simple().Select(r => r.Id).ToArray());
                // WithType(null) applies no type filter, so its count equals the count of the
                // whole valid set.
                Assert.Equal(platne.Count(), platne.WithType(null).Count());
                // Region 4 is no longer valid, so of ids 2 and 4 only region 2 remains.
                Assert.Equal("Automotive", platne.WithIds(new long[] { 2, 4 }).Single().NazevRegionu);
            }
        }

        [Fact]
        public void Region_UpdateAndZneplatnit()
        {
            long id;
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                id = AddRegion(ctx).Id;
                ctx.SaveChanges();
            }

            // Update and Zneplatnit take only the id and no context, so their changes are read
            // back through a new context.
            DP_DAO_Region.Update(id, "Morava");
            DP_DAO_Region.Zneplatnit(id);

            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                Region region = DP_DAO_Region.Vsechny(ctx).WithId(id);
                Assert.Equal("Morava", region.NazevRegionu);
                // Zneplatnit sets PlatnostDo to about the current time, and that is why the region
                // drops out of Platne below.
                Assert.InRange(region.PlatnostDo, DateTime.Now.AddMinutes(-5), DateTime.Now);
                Assert.Null(DP_DAO_Region.Vsechny(ctx).Platne().WithId(id));
            }
        }

        [Fact]
        public void RegionWorkers_Filters()
        {
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                IQueryable<PracovnikRegionu> vsechny = DP_DAO_PracovnikRegionu.Vsechny(ctx);
                Assert.Equal(2L, vsechny.WithRegionId(2).WithRole("MR").Single().Id);
                Assert.Equal(new[] { 1L, 3L }, vsechny.WithRegionIds(new long[] { 1, 2 }).WithUzivatelId(1).Select(p => p.Id).OrderBy(i => i).ToArray());
                Assert.Equal(new[] { 2L }, vsechny.WithRoleAndUzivatelIds("MR", new long[] { 2 }).Select(p => p.Id).ToArray());
                // An empty id list yields no rows rather than leaving the query unfiltered.
                Assert.Empty(vsechny.WithRoleAndUzivatelIds("MR", new long[0]));
                Assert.Empty(vsechny.WithRegionIds(new long[0]));

                PracovnikRegionu pracovnik = vsechny.WithId(3);
                // LoadExt loads the Region navigation property before it is read.
                pracovnik.RegionReference.LoadExt();
                Assert.Equal("Automotive", pracovnik.Region.NazevRegionu);
            }
        }

        [Fact]
        public void RegionWorkersAndSettings_Remove()
        {
            long[] pracovnici;
            long nastaveni;
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                Region region = AddRegion(ctx);
                PracovnikRegionu a = PracovnikRegionu.CreatePracovnikRegionu(NewId(), 7, "AM", true);
                PracovnikRegionu b = PracovnikRegionu.CreatePracovnikRegionu(NewId(), 8, "AM", true);
                // Both workers belong to the new region and the setting points at worker a; the
                // ids are copied out before the context is disposed.
                a.Region = region;
                b.Region = region;
                ctx.AddToTable_PracovnikRegionu(a);
                ctx.AddToTable_PracovnikRegionu(b);
                NastaveniUzivatele n = NastaveniUzivatele.CreateNastaveniUzivatele(NewId(), true);
                n.PracovnikRegionu = a;
                ctx.AddToTable_NastaveniUzivatele(n);
                ctx.SaveChanges();
                pracovnici = new[] { a.Id, b.Id };
                nastaveni = n.Id;
            }

            // Remove takes arrays of ids and uses no context from the test; the setting is removed
            // before the worker it points to.
            DP_DAO_NastaveniUzivatele.Remove(new[] { nastaveni });
            DP_DAO_PracovnikRegionu.Remove(pracovnici);

            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                Assert.Empty(DP_DAO_PracovnikRegionu.Vsechny(ctx).WithIds(pracovnici));
                Assert.Empty(DP_DAO_NastaveniUzivatele.Vsechny(ctx).WithIds(new[] { nastaveni }));
                // Remove only deactivates rows: the raw table, read without Vsechny, still holds
                // both workers with IsActive false.
                Assert.Equal(2, ctx.Table_PracovnikRegionu.WhereIn(p => p.Id, pracovnici).Count(p => p.IsActive == false));
            }
        }

        [Fact]
        public void UserSettings_WithAnalyza()
        {
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                IQueryable<NastaveniUzivatele> nastaveni = DP_DAO_NastaveniUzivatele.Vsechny(ctx).WithPracovnikRegionuId(1);
                // In the existing data, worker 1 has one setting of each kind: id 1 with analysis
                // and id 2 without.
                Assert.Equal(new[] { 1L }, nastaveni.WithAnalyza(true).Select(n => n.Id).ToArray());
                Assert.Equal(new[] { 2L }, nastaveni.WithAnalyza(false).Select(n => n.Id).ToArray());
            }
        }

        [Fact]
        public void AnalysisTypes_ByCodeAndId()
        {
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                // WithCode matches regardless of case: full finds the type whose KodAnalyzy is
                // FULL, as the queue test reads it.
                Assert.Equal(1L, DP_DAO_TypAnalyzy.Vsechny(ctx).WithCode("full").Id);
                Assert.Equal("SIMPLE", DP_DAO_TypAnalyzy.Vsechny(ctx).WithId(2).KodAnalyzy);
                // A null id gives null rather than throwing.
                Assert.Null(DP_DAO_TypAnalyzy.Vsechny(ctx).WithId(null));
            }
        }

        [Fact]
        public void Queue_Filters()
        {
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                IQueryable<Fronta> fronta = DP_DAO_Fronta.Vsechny(ctx).BySlozkaIds(new long[] { 950001, 950002 });
                // ByVlastnikId(null) matches the item that has no owner, not every item.
                Assert.Equal(new[] { 1L }, fronta.ByVlastnikId(null).Select(f => f.Id).ToArray());
                Assert.Equal(new[] { 2L }, fronta.ByVlastnikId(2).Select(f => f.Id).ToArray());
                Assert.Equal(new[] { 2L }, fronta.WithVlastnikIdNotNoll().Select(f => f.Id).ToArray());
                Assert.Equal(new[] { 1L }, fronta.WithAnalyza(true).Select(f => f.Id).ToArray());
                Assert.Equal(new[] { 2L }, fronta.WithAnalyza(false).Select(f => f.Id).ToArray());
                Assert.Equal(new[] { 2L }, fronta.WithIndustry(true).Select(f => f.Id).ToArray());
                Assert.Equal(new[] { 1L }, fronta.ByPartnerId(1).Select(f => f.Id).ToArray());
                Assert.Equal(new[] { 1L }, fronta.BySlozkaId(950001).Select(f => f.Id).ToArray());
                // For the given moment, only item 2 is returned.
                Assert.Equal(2L, fronta.WithVeFronteDo(new DateTime(2026, 1, 7, 16, 30, 0)).Single().Id);
                Assert.Empty(DP_DAO_Fronta.Vsechny(ctx).BySlozkaIds(new long[0]));
            }
        }

        [Fact]
        public void Queue_FolderAndRelations()
        {
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                Fronta f = DP_DAO_Fronta.Vsechny(ctx).WithId(1);
                // Slozka is read here without an explicit load, while TypAnalyzy and
                // SlozkaAnalyzies are loaded before they are read.
                Assert.Equal(950001L, f.Slozka.Id);
                f.TypAnalyzyReference.LoadExt();
                Assert.Equal("FULL", f.TypAnalyzy.KodAnalyzy);
                f.SlozkaAnalyzies.Load();
                Assert.Equal(950001L, f.SlozkaAnalyzies.Single().SlozkaId);

                // slozka 950002 neni v RM_FOLDER
                Assert.Null(DP_DAO_Fronta.Vsechny(ctx).WithId(2).Slozka);
            }
        }

        [Fact]
        public void Unavailability_NewestFirst()
        {
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                // Both the user filter and the id filter return id 2 before id 1.
                Assert.Equal(new[] { 2L, 1L }, DAO_DP_Nedostupnost.Vsechny(ctx).WithUzivatelId(2).Select(n => n.Id).ToArray());
                Assert.Equal(new[] { 2L, 1L }, DAO_DP_Nedostupnost.Vsechny(ctx).WithIds(new long[] { 1, 2 }).Select(n => n.Id).ToArray());
            }
        }

        [Fact]
        public void SingleOrDefault_MoreThanOneThrows()
        {
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                Assert.Equal(1L, DP_DAO.SingleOrDefault(DAO_DP_Nedostupnost.Vsechny(ctx), n => n.Id == 1).Id);
                Assert.Null(DP_DAO.SingleOrDefault(DAO_DP_Nedostupnost.Vsechny(ctx), n => n.Id == -1));
                // User 2 has two rows, so SingleOrDefault throws InvalidOperationException instead
                // of picking one; a condition with no match gives null.
                Assert.Throws<InvalidOperationException>(() => DP_DAO.SingleOrDefault(DAO_DP_Nedostupnost.Vsechny(ctx), n => n.UzivatelId == 2));
            }
        }

        [Fact]
        public void WhereIn_EmptyListGivesNoRows()
        {
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                Assert.Empty(DP_DAO_Region.Vsechny(ctx).WithIds(new long[0]));
            }
        }

        [Fact]
        public void WhereIn_TooManyValuesThrows()
        {
            using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
            {
                // 3001 ids are more than WithIds accepts, so it throws ArgumentException already
                // while the filter is being built, before any enumeration.
                Assert.Throws<ArgumentException>(() => DP_DAO_Region.Vsechny(ctx).WithIds(Enumerable.Range(1, 3001).Select(i => (long)i)));
            }
        }
    }
}
