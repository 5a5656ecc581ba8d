/*
 * Reads and writes HD_Diagrams rows through stored procedures via SqlHelper, using the connection
 * string from Configuration. Reads return either the raw DataSet or, for one key, an
 * HD_DiagramsModel filled column by column. Writes take their values from a model. Add and Update
 * share GetParameter, so both procedures receive the same eleven parameters in the same order.
 * Delete and search send only the few columns they need. Instances hold no state, so one object
 * can serve any number of calls.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using Raltatix.Tool;

namespace Raltatix.Data.HelpDesk
{
    /// <summary>
    /// 帮助文档附件表：数据库操作。
    /// </summary>
    public class HD_Diagrams
    {
        public HD_Diagrams()
        {
        }

        /// <summary>
        /// 获取所有数据。
        /// </summary>
        public DataSet SelectAll()
        {
            string sp = "SP_HD_Diagrams_SelectAll";
            return SqlHelper.ExecuteDataset(Configuration.ConnectionString, CommandType.StoredProcedure, sp);
        }

        /// <summary>
        /// 获得指定数据。
        /// </summary>
        /// <param name="ID">流水号</param>
        public HD_DiagramsModel SelectByPK(int ID)
        {
            string sp = "SP_HD_Diagrams_SelectByPK";

            SqlParameter[] pars = new SqlParameter[] { 
                                                        new SqlParameter("@ID", ID) 
                                                        };
            DataSet ds = SqlHelper.ExecuteDataset(Configuration.ConnectionString, CommandType.StoredProcedure, sp, pars);
            DataView dv = new DataView(ds.Tables[0]);
            // Only the first row of the first result table is used. When no row comes back, the
            // caller still gets a model, not null, holding defaults (ID 0, null strings,
            // DateTime.MinValue). Callers should check ID to detect a miss.
            HD_DiagramsModel tmpModel = new HD_DiagramsModel();
            if (dv.Count > 0)
            {
                DataRowView drv = dv[0];

                // Each column name must match what SP_HD_Diagrams_SelectByPK returns, since the
                // DataRowView indexer throws on an unknown column. The Format helpers convert each
                // raw value to the property type.
                tmpModel.ID = Format.GetIntByObject(drv["ID"]);
                tmpModel.Name = Format.GetStringByObject(drv["Name"]);
                tmpModel.Description = Format.GetStringByObject(drv["Description"]);
                tmpModel.Notes = Format.GetStringByObject(drv["Notes"]);
                tmpModel.Documents = Format.GetStringByObject(drv["Documents"]);
                tmpModel.Type = Format.GetStringByObject(drv["Type"]);
                tmpModel.DocumentStatus = Format.GetStringByObject(drv["DocumentStatus"]);
                tmpModel.CreatedDate = Format.GetDateTimeByObject(drv["CreatedDate"]);
                tmpModel.CreatedBy = Format.GetStringByObject(drv["CreatedBy"]);
                tmpModel.UpdatedDate = Format.GetDateTimeByObject(drv["UpdatedDate"]);
                tmpModel.UpdatedBy = Format.GetStringByObject(drv["UpdatedBy"]);
            }

            return tmpModel;
        }

        /// <summary>
        /// 根据查询对象获取数据。
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet SelectBySearch(HD_DiagramsModel model)
        {
            string spName = "SP_HD_Diagrams_GetList";

            // Only three filters are sent, and the procedure decides how they match. A null model
            // string leaves that parameter with no value, which ADO.NET does not send as DBNull.
            SqlParameter[] pars = new SqlParameter[] { 
                                    new SqlParameter("@Name", model.Name),
                                    new SqlParameter("@Type", model.Type),
                                    new SqlParameter("@DocumentStatus", model.DocumentStatus)
                                    };

            return SqlHelper.ExecuteDataset(Configuration.ConnectionString, CommandType.StoredProcedure, spName, pars);
        }

        /// <summary>
        /// 删除指定的帮助文档附件。
        /// </summary>
        /// <param name="model">帮助文档附件</param>
        public void DeleteByPK(HD_DiagramsModel model)
        {
            string sp = "SP_HD_Diagrams_Delete";

            SqlParameter[] pars = new SqlParameter[] { 
                                                        new SqlParameter("@ID", model.ID) 
                                                     };
            SqlHelper.ExecuteNonQuery(Configuration.ConnectionString, CommandType.StoredProcedure, sp, pars);
        }

        /// <summary>
        /// 更新方法。
        /// </summary>
        /// <param name="model">帮助文档附件</param>
        public void Update(HD_DiagramsModel model)
        {
            string sp = "SP_HD_Diagrams_Update";

            // GetParameter is typed as IDataParameter[] but builds a SqlParameter[], so this cast
            // holds. Update sends @ID along with every other column so the procedure can locate
            // the row.
            SqlParameter[] pars = (SqlParameter[])GetParameter(model);

            SqlHelper.ExecuteNonQuery(Configuration.ConnectionString, CommandType.StoredProcedure, sp, pars);
        }

        /// <summary>
        /// 插入方法。
        /// </summary>
        /// <param name="model">帮助文档附件</param>
        /// <returns>流水号ID</returns>
        public int Add(HD_DiagramsModel model)
        {
            string sp = "SP_HD_Diagrams_Add";

            SqlParameter[] pars = (SqlParameter[])GetParameter(model);

            // The first column of the first row returned by the procedure is taken as the new key.
            // Convert.ToInt32 gives 0 for a null result and throws on DBNull. The key is returned
            // but not written back into the model.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(Configuration.ConnectionString, CommandType.StoredProcedure, sp, pars));
        }

        /// <summary>
        /// 获得操作的参数。
        /// </summary>
        /// <returns>操作参数</returns>
        protected IDataParameter[] GetParameter(HD_DiagramsModel model)
        {
            // The order here fixes the indexes used below, p[0] @ID through p[10] @UpdatedBy.
            // Adding a column means inserting a parameter and renumbering every later assignment.
            // String parameters have no Size set, so ADO.NET infers it from each value.
            SqlParameter[] p = {
                        new SqlParameter("@ID",SqlDbType.Int),
						new SqlParameter("@Name",SqlDbType.VarChar),
						new SqlParameter("@Description",SqlDbType.VarChar),
						new SqlParameter("@Notes",SqlDbType.VarChar),
						new SqlParameter("@Documents",SqlDbType.VarChar),
						new SqlParameter("@Type",SqlDbType.VarChar),
						new SqlParameter("@DocumentStatus",SqlDbType.VarChar),
						new SqlParameter("@CreatedDate",SqlDbType.DateTime),
						new SqlParameter("@CreatedBy",SqlDbType.VarChar),
						new SqlParameter("@UpdatedDate",SqlDbType.DateTime),
						new SqlParameter("@UpdatedBy",SqlDbType.VarChar)
					};
            // ID is always sent, even for Add, where it is whatever the model holds (0 on a fresh
            // model).
            p[0].Value = model.ID;
            p[1].Value = model.Name;
            p[2].Value = model.Description;
            p[3].Value = model.Notes;
            p[4].Value = model.Documents;
            p[5].Value = model.Type;
            p[6].Value = model.DocumentStatus;
            p[7].Value = model.CreatedDate;
            p[8].Value = model.CreatedBy;
            p[9].Value = model.UpdatedDate;
            p[10].Value = model.UpdatedBy;
            return p;
        }
    }
}
