using cz.belletix.db;
using NORSATIX.Isor.Common.DatabaseConnections;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditTool.Bll;
using Xunit;

namespace CreditAnalysis.Tests
{
    public class CreditToolBllTests
    {
        private static void Execute(string sql, long idDocument)
        {
            DBLib db = DatabaseConnections.GetConnectionDB();
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ID", idDocument);
            db.ExecuteNonQuery(sql, pc);
        }

        [Fact]
        public void Blocks_CompleteOnceFilled()
        {
            long idDocument = AnalysisTests.NewDocumentId();
            Assert.False(CTInfoBll.IsValidBranch(idDocument));

            Execute("INSERT INTO CT_ZADODVETVI (IDDOCUMENT, PODNIKANI, KONKURENCE) VALUES (@ID, 'výroba', NULL)", idDocument);
            Assert.False(CTInfoBll.IsValidBranch(idDocument));
            Execute("UPDATE CT_ZADODVETVI SET KONKURENCE = 'malá' WHERE IDDOCUMENT = @ID", idDocument);
            Assert.True(CTInfoBll.IsValidBranch(idDocument));
            Assert.Equal("výroba", ZadostOdvetviBll.GetByIdDocument(idDocument).Podnikani);
        }

        [Fact]
        public void IntraGroupItems_ByTypeAndPartner()
        {
            long idDocument = AnalysisTests.NewDocumentId();
            Execute(@"INSERT INTO CT_ZADVNITROSKUPPOLOZKY (IDDOCUMENT, TYP, IDPARTNERRADEK, IDPARTNERSLOUPEC, HODNOTA) VALUES
                        (@ID, 'trzbyNakl', 1, 2, 100), (@ID, 'trzbyNakl', 3, 4, 200), (@ID, 'splKal', 1, 2, 300)", idDocument);

            Assert.Equal(2, ZadVnitroskupPolozkyBll.GetByIdDocument(idDocument, "trzbyNakl").Count);
            var byPartner = ZadVnitroskupPolozkyBll.GetByIdDocumentAndPartner(idDocument, 2, "trzbyNakl");
            Assert.Equal(100, Assert.Single(byPartner).Hodnota);
            Assert.Equal(300, ZadVnitroskupPolozkyBll.GetById(ZadVnitroskupPolozkyBll.GetByIdDocument(idDocument, "splKal")[0].IdZadVnitroskupPolozky).Hodnota);
        }

        [Fact]
        public void OnlyFxLimit_WhenEveryLimitIsFx()
        {
            long idDocument = AnalysisTests.NewDocumentId();
            Assert.False(LimitsCalculationBll.IsOnlyFXlimit(idDocument));
            Execute("INSERT INTO CT_LIMITSCALCULATION (IDDOCUMENT, LIMITTYPE) VALUES (@ID, 'FX')", idDocument);
            Assert.True(LimitsCalculationBll.IsOnlyFXlimit(idDocument));
            Execute("INSERT INTO CT_LIMITSCALCULATION (IDDOCUMENT, LIMITTYPE) VALUES (@ID, 'OVERDRAFT')", idDocument);
            Assert.False(LimitsCalculationBll.IsOnlyFXlimit(idDocument));
        }
    }
}
