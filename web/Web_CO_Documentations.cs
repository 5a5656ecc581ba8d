/*
 * Reads and writes document records in the CO_Documentations table for a related row and folder
 * type. GetPathByRelatedIDAndFoldTypeID turns matching rows into name, link and id triples for
 * display. DocumentUpdate saves the upload to disk under a time-based name and inserts a row
 * pointing at it. DocumentInsert instead stores the uploaded bytes in the row through the model
 * and service.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using Raltatix.Model;
using Raltatix.Service;
using Raltatix.Tool;
namespace Raltatix.Web
{
    /// <summary>
    /// Web_CO_Documentations 的摘要说明
    /// </summary>
    public class Web_CO_Documentations
    {
        /// <summary>
        /// 通过关联ID和文件夹ID获得文件
        /// </summary>
        /// <param name="RelatedID">关联表ID，如合同ID</param>
        /// <param name="FoldTypeID">文件夹ID,如受让人anmeldung</param>
        /// <returns></returns>
        public static string[][] GetPathByRelatedIDAndFoldTypeID(int RelatedID, int FoldTypeID)
        {
            string strSql = string.Format(@"
select * from CO_Documentations where RelatedID = {0} and FoldTypeID = {1}
", RelatedID, FoldTypeID);
            Raltatix.Service.Service service = new Service.Service();
            DataView dv = Format.GetFromDataSet(service.SelectByText(strSql));
            if (dv == null || dv.Count <= 0)
            {
                // No matching rows gives null, not an empty array.
                return null;
            }
            string[][] disPlayFile = new string[dv.Count][];
            for (int i = 0; i < dv.Count; i++)
            {
                // Each entry holds three strings: the document name, the client link and the
                // DocumentationID.
                disPlayFile[i] = new string[3];
                disPlayFile[i][0] = Format.GetStringByObject(dv[i]["DocumentName"]);
                #region 可能有左右斜杠的问题
                // Backslashes become slashes, and one leading slash is dropped before the upload
                // base path is prefixed: "\docs\a.pdf" becomes "docs/a.pdf".
                string VPath = Format.GetStringByObject(dv[i]["VirtualPath"]).Replace("\\","/");
                if (VPath.Length > 0 && VPath.Substring(0, 1) == "/")
                {
                    VPath = VPath.Substring(1);
                }
                disPlayFile[i][1] = PublicData.ClientUploadFilePath + VPath;
                #endregion
                disPlayFile[i][2] = dv[i]["DocumentationID"].ToString().Trim();
            }
            return disPlayFile;
        }

        /// <summary>
        /// 修改文件数据
        /// </summary>
        /// <param name="file"></param>
        /// <param name="RelatedID"></param>
        /// <param name="FoldTypeID"></param>
        /// <param name="Notes"></param>
        /// <returns></returns>
        public static int DocumentUpdate(HttpPostedFile file, int RelatedID, int FoldTypeID, string Notes)
        {
            int id = 0;
            Hashtable table = new Hashtable();
            string fileNameBefore = file.FileName;
            // Keeps only the part after the last backslash, so the full client path
            // "C:\x\report.pdf" gives "report.pdf". With no backslash, LastIndexOf returns -1, the
            // substring starts at 0, and the whole name stays.
            fileNameBefore = fileNameBefore.Substring(fileNameBefore.LastIndexOf("\\") + 1);
            table["DocumentName"] = fileNameBefore;
            int extensionIndex = fileNameBefore.LastIndexOf(".");
            // The stored name is the current time formatted with the pattern shown plus the
            // original extension, such as ".pdf" from "report.pdf"; a name without a dot gets no
            // extension.
            string fileName = System.DateTime.Now.ToString("yyyymmddHHMMss") + (extensionIndex >= 0 ? fileNameBefore.Substring(extensionIndex) : string.Empty);
            // The row is written only after the file saves; a failed save returns 0 and inserts
            // nothing.
            if (PublicData.SaveFile(file, PublicData.UploadFilePath, fileName))
            {
                table["VirtualPath"] = fileName;
                table["FoldTypeID"] = FoldTypeID;
                table["RelatedID"] = RelatedID;
                table["Note"] = Notes;
                Raltatix.Service.Service service = new Service.Service();
                // A new row is inserted rather than an existing one changed, and the returned id
                // comes from InsertByText.
                id = service.InsertByText(Sql.GetInsertSql("CO_Documentations", table));
            }
            return id;
        }
        /// <summary>
        /// 执行文件添加操作
        /// </summary>
        /// <param name="file"></param>
        /// <param name="RelatedID"></param>
        /// <param name="FoldTypeID"></param>
        /// <param name="Notes"></param>
        /// <returns></returns>
        public static int DocumentInsert(HttpPostedFile file, int RelatedID, int FoldTypeID, string Notes)
        {
            CO_DocumentationsModel model = new CO_DocumentationsModel();
            // A null file skips the insert and returns the DocumentationID that a new model starts
            // with.
            if (file != null)
            {
                Service.Service service = new Service.Service();

                string fileNameBefore = file.FileName;
                fileNameBefore = fileNameBefore.Substring(fileNameBefore.LastIndexOf("\\") + 1);
                model.DocumentName = fileNameBefore;
                model.FoldTypeID = FoldTypeID;
                model.RelatedID = RelatedID;
                model.Note = Notes;
                // The whole upload is read into memory and sent in the Documentation field, so
                // nothing is written to the upload folder.
                byte[] blob = new byte[file.ContentLength];
                file.InputStream.Read(blob, 0, file.ContentLength);
                model.Documentation = blob;
                model.DocumentationID = service.CO_Documentations_Insert(model);
            }
            return model.DocumentationID;
        }
        public Web_CO_Documentations()
        {
        }

    }
}
