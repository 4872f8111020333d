/*
 * Checks credit tool folders and code lists. A folder is created for partner 990201 and reloaded
 * by its ids, and then its code, state, partner and single first-version document are checked.
 * Sending the folder to analysis must change the state that is stored.
 */
using System;
using System.Linq;
using NORSATIX.Isor.CreditTool.Data;
using NORSATIX.Isor.CreditTool.Data.Ciselniky;
using Xunit;

namespace CreditAnalysis.Tests
{
    public class CreditToolDataTests
    {
        [Fact]
        public void Folder_CreatedLoadedAndSentToAnalysis()
        {
            CT_Folder created = CT_Folder.CreateFolder(990201, CT_Folder.GetDefaultFolderName("Partner"), "pozn", 1, "isor");

            CT_Folder folder = new CT_Folder(created.IdFolder, created.IdDocument);
            Assert.StartsWith("CT/" + DateTime.Now.ToString("yyyy"), folder.Code);
            Assert.Equal(CT_Folder.STATECODE_INPROCESS, folder.FolderStateCode);
            Assert.Equal(990201, folder.IdPartner);
            CT_DocumentView document = folder.GetFolderDocuments().Single();
            Assert.Equal(1, document.Version);
            Assert.Equal(created.IdFolder, CT_Folder.GetFolderByIdDocument(created.IdDocument).IdFolder);

            folder.PoslatNaAnalyzu(1, "isor");
            // A freshly loaded folder is used here so that the state comes from the database and
            // not from the instance that made the change.
            Assert.Equal(CT_Folder.STATECODE_SEND_TO_ANALYSIS, new CT_Folder(created.IdFolder, created.IdDocument).FolderStateCode);
        }

        [Fact]
        public void FolderCodes_NumberedWithinMonth()
        {
            CT_Folder first = CT_Folder.CreateFolder(990201, "A", null, 1, "isor");
            CT_Folder second = CT_Folder.CreateFolder(990201, "B", null, 1, "isor");

            // The number after the last '/' in a folder code is a counter, so two folders created
            // in a row differ by one, for example .../41 followed by .../42.
            long a = long.Parse(first.Code.Split('/').Last());
            long b = long.Parse(second.Code.Split('/').Last());
            Assert.Equal(a + 1, b);
            Assert.Equal(second.IdFolder, CT_Folder.GetPartnerIdFolderByCode(second.Code));
        }

        [Fact]
        public void CodeLists_ValidRowsByCode()
        {
            Assert.Equal("CZK", RM_Currency.GetByCode("CZK").Code);
            Assert.Contains(CT_List.GetByCode(CT_List.CODE_SECTOR), x => x.Code == "AGRI");
            Assert.NotEmpty(RM_Country.GetAll());
        }
    }
}
