/*
 * Checks credit analysis headers and their sections against the database. OpenAnalysis creates or
 * reuses the header of a document through NewVersion on a fresh context. NewDocumentId produces
 * document numbers that are unlikely to repeat between runs. The tests read each section by
 * document id, change it, save it through AnalysisEventBll with user 1 and read it back.
 */
using System;
using System.Linq;
using System.Threading;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.DAL;
using Xunit;

namespace CreditAnalysis.Tests
{
    public class AnalysisTests
    {
        /// <summary>
        /// NewVersion sets idHeader through the ref argument; Value throws if the call left it
        /// null, and the decimal is then cast to long.
        /// </summary>
        internal static long OpenAnalysis(long idDocument)
        {
            decimal? idHeader = null;
            using (CaEntities context = Dal.CreateContext())
            {
                context.NewVersion(1, idDocument, 1, 1, "isor", ref idHeader);
            }
            return (long)idHeader.Value;
        }

        private static long sequence;

        /// <summary>
        /// Ticks / 10000 gives milliseconds, which are cut to nine digits, multiplied by 1000 and
        /// increased by twice the counter. For example, 456789012 left after the modulo with
        /// counter 1 gives 456789012002, and the result is always even.
        /// </summary>
        internal static long NewDocumentId()
        {
            return DateTime.Now.Ticks / 10000 % 1000000000L * 1000 + Interlocked.Increment(ref sequence) * 2;
        }

        [Fact]
        public void OpenAnalysis_ReturnsExistingHeaderOfDocument()
        {
            long idDocument = NewDocumentId();
            long idHeader = OpenAnalysis(idDocument);

            Assert.Equal(idHeader, OpenAnalysis(idDocument));
            // idDocument + 1 is odd, so NewDocumentId can never return it.
            Assert.Null(AnalysisBll.GetAnalysisHeaderByDocumentId(idDocument + 1));
        }

        [Fact]
        public void SimpleAnalysis_SavedPartsReadBack()
        {
            long idDocument = NewDocumentId();
            long idHeader = OpenAnalysis(idDocument);

            Header header = AnalysisBll.GetAnalysisHeaderByDocumentId(idDocument);
            Assert.Equal(idHeader, header.IdHeader);
            header.Recommendations = "doporučení";
            AnalysisEventBll.SaveHeader(header, 1);

            Characteristic characteristic = AnalysisBll.GetCharacteristicByDocumentId(idDocument);
            characteristic.LimitGcc = 5000000m;
            AnalysisEventBll.SaveCharacteristic(characteristic, 1);
            CutOff cutOff = AnalysisBll.GetCutOffByDocumentId(idDocument);
            cutOff.GccConsolidation = false;
            cutOff.GccConsolidationNote = "bez konsolidace";
            AnalysisEventBll.SaveCutOff(cutOff, 1);
            RedFlag redFlag = AnalysisBll.GetRedFlagByDocumentId(idDocument);
            redFlag.ChangeHq = true;
            AnalysisEventBll.SaveRedFlag(redFlag, 1);

            Summary summary = AnalysisBll.GetSummaryByDocumentId(idDocument);
            summary.TestKo = true;
            summary.TestKoNote = "pozn";
            AnalysisEventBll.SaveSummary(summary, 1);

            Summary stored = AnalysisBll.GetSummaryByDocumentId(idDocument);
            Assert.True(stored.TestKo);
            Assert.Equal("pozn", stored.TestKoNote);
            // The stored ModifiedBy is expected to be isor, the user name given to NewVersion,
            // rather than the user id 1 passed to the save calls.
            Assert.Equal("isor", stored.ModifiedBy);
            Assert.Equal(idHeader, stored.Header.IdHeader);
            Assert.Equal("doporučení", AnalysisBll.GetAnalysisHeaderByDocumentId(idDocument).Recommendations);
            Assert.Equal(5000000m, AnalysisBll.GetCharacteristicByDocumentId(idDocument).LimitGcc);
            Assert.Equal("bez konsolidace", AnalysisBll.GetCutOffByDocumentId(idDocument).GccConsolidationNote);
            Assert.False(AnalysisBll.GetCutOffByDocumentId(idDocument).GccConsolidation);
            Assert.True(AnalysisBll.GetRedFlagByDocumentId(idDocument).ChangeHq);
        }
    }
}
