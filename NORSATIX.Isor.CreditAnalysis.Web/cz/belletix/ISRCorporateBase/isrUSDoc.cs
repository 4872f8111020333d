/*
 * Saves an uploaded file as a document attachment. Save first writes the file to the storage
 * folder under a new id, then inserts the matching RM_ATTACHMENT row. IdDocument, Name and
 * IdDStepCreatedAt must be set before calling it, because they go straight into that row.
 * RemoveUSDoc only stamps VALIDTO on the row and leaves the stored file on disk.
 */
using System;
using System.IO;
using System.Web;
using cz.belletix.db;

namespace cz.belletix.ISRCorporateBase
{
    /// <summary>
    /// Priloha dokumentu (RM_ATTACHMENT); soubor lezi v uložišti pod svym IDATTACHMENT.
    /// </summary>
    public class isrUSDoc
    {
        private DBLib DB;

        public long IdDocument { get; set; }
        public string Name { get; set; }
        public long IdDStepCreatedAt { get; set; }

        public isrUSDoc(DBLib db)
        {
            DB = db;
        }

        /// <summary>
        /// Ulozi soubor do uloziste a zapise prilohu; vraci jeji id.
        /// </summary>
        public long Save(HttpPostedFile file, string storagePath, string shortName, long idUser)
        {
            // The next id is the highest existing one plus one. On an empty table COALESCE turns
            // the null maximum into 0, so the first id is 1; a maximum of 41 gives 42.
            long id = DB.GetLongResult("SELECT COALESCE(MAX(IDATTACHMENT), 0) + 1 FROM RM_ATTACHMENT");
            Directory.CreateDirectory(storagePath);
            // The stored file's name is just the id (for example 42), with no extension. The
            // original file name and its length go into the row instead.
            file.SaveAs(Path.Combine(storagePath, id.ToString()));
            string query = @"INSERT INTO RM_ATTACHMENT (IDATTACHMENT, IDDOCUMENT, NAME, ORIGINALFILENAME, CONTENTLENGTH, IDUSERCREATEDBY, CREATEDAT, IDSTEPCREATEDAT, FLAG)
                            VALUES (@ID, @IDDOC, @NAME, @FILENAME, @LEN, @IDUSER, @NOW, @IDSTEP, 'N')";
            ParameterCollection pc = new ParameterCollection(DB);
            pc.AddLong("ID", id);
            pc.AddLong("IDDOC", IdDocument);
            pc.AddString("NAME", Name);
            pc.AddString("FILENAME", Path.GetFileName(file.FileName));
            pc.AddLong("LEN", file.ContentLength);
            pc.AddLong("IDUSER", idUser);
            pc.AddDateTime("NOW", DateTime.Now);
            pc.AddLong("IDSTEP", IdDStepCreatedAt);
            DB.ExecuteNonQuery(query, pc);
            return id;
        }

        /// <summary>
        /// Ukonci platnost prilohy.
        /// </summary>
        public static void RemoveUSDoc(DBLib db, string idUsDoc, string shortName)
        {
            ParameterCollection pc = new ParameterCollection(db);
            // A non-numeric id throws here, before any update is sent.
            pc.AddLong("ID", Convert.ToInt64(idUsDoc));
            pc.AddDateTime("NOW", DateTime.Now);
            db.ExecuteNonQuery("UPDATE RM_ATTACHMENT SET VALIDTO = @NOW WHERE IDATTACHMENT = @ID", pc);
        }
    }
}
