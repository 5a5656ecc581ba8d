using System.Web;
using System.Web.UI;
using Raltatix.Service;

namespace Raltatix.Web
{
    /// <summary>
    /// UpdateFile 的摘要说明
    /// </summary>
    public class UpdateFile
    {
        public UpdateFile()
        {
        }

        /// <summary>
        /// 更新文件.
        /// </summary>
        /// <param name="file">上传对象.</param>
        /// <param name="ID">编号.</param>
        /// <param name="dupdateFile">对应操作方法.</param>
        /// <returns>返回文件编号，出错为-1.</returns>
        public static int Update(System.Web.HttpPostedFile file, int ID, UpdateFile.DUpdateFile dupdateFile)
        {
            // The delegate does the work and chooses the returned file number. With no delegate
            // the result is -1, the same value as an error.
            if (dupdateFile != null)
            {
                return dupdateFile(file, ID);
            }

            return -1;
        }

        /// <summary>
        /// 更新文件的操作方法.
        /// </summary>
        /// <param name="file">上传对象.</param>
        /// <param name="ID">编号.</param>
        /// <returns>返回文件编号.</returns>
        public delegate int DUpdateFile(System.Web.HttpPostedFile file, int ID);
    }
}
