/*
 * Help-desk procedure records are handled without BaseData: each method calls SqlHelper itself
 * with Configuration.ConnectionString and a stored procedure name. HD_ProceduresModel carries data
 * both ways. It is the source of parameters for Add, Update, search and delete, and the object
 * SelectByPK fills from a result row. GetParameter maps the model's twelve properties to twelve
 * typed parameters by hand, so explicit names link the model to the procedures, not reflection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Raltatix.Tool;
using Raltatix.Model;

namespace Raltatix.Data.HelpDesk
{

    /// <summary>
    /// HD_Procedures 的摘要说明
    /// </summary>
    public class HD_Procedures
    {
        public HD_Procedures()
        {
        }
        public DataSet SelectAll()
        {
            string sql = "SP_HD_Procedures_SelectAll";
            return Raltatix.Data.SqlHelper.ExecuteDataset(Configuration.ConnectionString, CommandType.StoredProcedure, sql);
        }
        public HD_ProceduresModel SelectByPK(int ID)
        {
            string sql = "SP_HD_Procedures_SelectByPK";
            SqlParameter[] paramPK ={
																	new SqlParameter("@ID",ID)
                                  	};
            // Only the first row of the first table is read; further rows are ignored.
            DataSet ds = Raltatix.Data.SqlHelper.ExecuteDataset(Configuration.ConnectionString, CommandType.StoredProcedure, sql, paramPK);

            DataView dv = new DataView(ds.Tables[0]);
            // Created before the row check, so a key with no matching row still returns a model,
            // with ID 0, null strings and DateTime.MinValue dates, never null.
            HD_ProceduresModel M = new HD_ProceduresModel();
            if (dv.Count > 0)
            {
                DataRowView dr = dv[0];
                M.ID = Format.GetIntByObject(dr["ID"]);
                M.Name = Format.GetStringByObject(dr["Name"]);
                M.Description = Format.GetStringByObject(dr["Description"]);
                M.Type = Format.GetStringByObject(dr["Type"]);
                M.Priority = Format.GetStringByObject(dr["Priority"]);
                M.Notes = Format.GetStringByObject(dr["Notes"]);
                M.Documents = Format.GetStringByObject(dr["Documents"]);
                M.DocumentsStatus = Format.GetStringByObject(dr["DocumentsStatus"]);
                M.CreatedDate = Format.GetDateTimeByObject(dr["CreatedDate"]);
                M.CreatedBy = Format.GetStringByObject(dr["CreatedBy"]);
                M.UpdatedDate = Format.GetDateTimeByObject(dr["UpdatedDate"]);
                M.UpdatedBy = Format.GetStringByObject(dr["UpdatedBy"]);
            }
            return M;

        }

        /// <summary>
        /// Filters on Name, Type, Priority and DocumentsStatus only; the other model properties are
        /// not sent.
        /// </summary>
        public DataSet SelectBySearch(HD_ProceduresModel model)
        {
            string sql = "SP_HD_Procedures_GetList";
            SqlParameter[] parameters =
       {
			 new SqlParameter("@Name",model.Name),
             new SqlParameter("@Type",model.Type), 
             new SqlParameter("@Priority",model.Priority),
             new SqlParameter("@DocumentsStatus",model.DocumentsStatus)
            
		 };
            return Raltatix.Data.SqlHelper.ExecuteDataset(Configuration.ConnectionString, CommandType.StoredProcedure, sql, parameters);
        }
        /// <summary>
        /// Only model.ID is used, and the procedure's result is discarded.
        /// </summary>
        public void DeleteByPK(HD_ProceduresModel model)
        {
            string sql = "SP_HD_Procedures_DeleteByPK";
            SqlParameter[] paramPK ={
																	new SqlParameter("@ID",model.ID)
                                  	};
            Raltatix.Data.SqlHelper.ExecuteNonQuery(Configuration.ConnectionString, CommandType.StoredProcedure, sql, paramPK);
        }
        public int Add(HD_ProceduresModel model)
        {
            string sql = "SP_HD_Procedures_Add";
            // GetParameter is declared to return IDataParameter[] but builds a SqlParameter[], so
            // this cast succeeds.
            SqlParameter[] paramAll = (SqlParameter[])this.GetParameter(model);
            // The first column of the first row returned is converted to int, e.g. a scalar of 15
            // returns 15. A null scalar converts to 0, while DBNull makes Convert.ToInt32 throw.
            // The value is not written back to model.ID.
            return Convert.ToInt32(Raltatix.Data.SqlHelper.ExecuteScalar(Configuration.ConnectionString, CommandType.StoredProcedure, sql, paramAll));
        }
        public void Update(HD_ProceduresModel model)
        {
            string sql = "SP_HD_Procedures_Update";
            SqlParameter[] paramAll = (SqlParameter[])this.GetParameter(model);
            Raltatix.Data.SqlHelper.ExecuteNonQuery(Configuration.ConnectionString, CommandType.StoredProcedure, sql, paramAll);
        }

        /// <summary>
		/// 获取参数
		/// </summary>
		/// <returns></returns>
		protected IDataParameter[] GetParameter(HD_ProceduresModel model)
        {
            // Names, order and SqlDbType are fixed here. Add and Update both send all twelve, @ID
            // included.
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@Name", SqlDbType.VarChar),
					new SqlParameter("@Description", SqlDbType.VarChar),
					new SqlParameter("@Type", SqlDbType.VarChar),
					new SqlParameter("@Priority", SqlDbType.VarChar),
					new SqlParameter("@Notes", SqlDbType.VarChar),
					new SqlParameter("@Documents", SqlDbType.VarChar),
					new SqlParameter("@DocumentsStatus", SqlDbType.VarChar),
					new SqlParameter("@CreatedDate", SqlDbType.DateTime),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@UpdatedDate", SqlDbType.DateTime),
					new SqlParameter("@UpdatedBy", SqlDbType.VarChar)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.Name;
            parameters[2].Value = model.Description;
            parameters[3].Value = model.Type;
            parameters[4].Value = model.Priority;
            parameters[5].Value = model.Notes;
            parameters[6].Value = model.Documents;
            parameters[7].Value = model.DocumentsStatus;
            // Dates go out unchanged, so they must lie in the range SqlDbType.DateTime accepts,
            // from 1753 onward; an unset CreatedDate or UpdatedDate holds DateTime.MinValue.
            parameters[8].Value = model.CreatedDate;
            parameters[9].Value = model.CreatedBy;
            parameters[10].Value = model.UpdatedDate;
            parameters[11].Value = model.UpdatedBy;
            return parameters;
        }
    }
}
