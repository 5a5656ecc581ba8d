/*
 * Data access for issue resolution records. The class wraps one model and calls named stored
 * procedures through BaseData. Lookups and deletes build their own key parameter: @ID, or
 * @IssueDetailID to fetch the resolutions tied to one issue detail. Insert and Update give the
 * base class only a procedure name, and this class supplies their values through GetParameter,
 * which reflects over every public model property. Insert writes the returned key back into
 * model.ID, so it throws on a null model.
 */
using System.Data;

using System.Data.SqlClient;

using System;

using System.Reflection;

using Raltatix.Tool;


namespace Raltatix.Data
{

	/// <summary>
	/// Model 切割类
	/// </summary>
	 public class IL_IssueResolution:BaseData
    {
		private Raltatix.Model.IL_IssueResolutionModel model;
        public IL_IssueResolution(Raltatix.Model.IL_IssueResolutionModel model)
		{
            this.model = model;
		}
		#region 取参数组函数
		///<summary>应用程序参数数组，如果为空时不创建参数</summary>
        protected override SqlParameter[] GetParameter()
        {

            // A null model yields null, not an empty array, and no parameters are built.
            if (model == null)
                return null;
            System.Type type = model.GetType();
            // Parameter names are the property names with @ prepended, so a renamed property
            // changes what the procedure receives.
            PropertyInfo[] Fields = type.GetProperties();
            SqlParameter[] Parameters = new SqlParameter[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                string name = Fields[i].Name;
                object value = Fields[i].GetValue(model, null);
                if (value is DateTime)
                {
                    // Dates left at either extreme become null. ADO.NET does not send a parameter
                    // whose Value is null, so the procedure falls back on its default.
                    if (value.Equals(DateTime.MinValue) || value.Equals(DateTime.MaxValue))
                    {
                        value = null;
                    }
                }
                Parameters[i] = new SqlParameter(string.Format("@{0}", name), value);
            }
            return Parameters;
        }
		#endregion


		#region 函数
        public System.Data.DataSet SelectAll()
        {
            string strSql = "SP_IL_IssueResolution_SelectAll";
            return SelectByParameter(strSql);
        }
        public System.Data.DataSet SelectByPK(int ID)
		{
            string strSql = "SP_IL_IssueResolution_SelectByPK";
			            SqlParameter []pram = new SqlParameter[]{
															new SqlParameter("@ID", ID)
         							};
			return SelectByParameter(strSql,pram);
		}
        public DataSet SelectByIssueDetailID(int issueDetailID)
        {
            string strSql = "SP_IL_IssueResolution_SelectByIssueDetailID";
            // This returns every resolution row linked to the given issue detail, not a single
            // record.
            SqlParameter[] pram = new SqlParameter[]{
														            new SqlParameter("@IssueDetailID", issueDetailID)
         							};
            return SelectByParameter(strSql, pram);
        }
        public bool DeleteByPK(int ID)
		{
            string strSql = "SP_IL_IssueResolution_DeleteByPK";
			        SqlParameter []pram = new SqlParameter[]{
														        new SqlParameter("@ID", ID)
         							};
			return	DeleteByParameter(strSql,pram);
		}
		/// <summary>
		/// 增加一条记录
		/// </summary>
		/// <returns>成功返回ID,不成功返回0</returns>
		public int Insert()
		{
            string strSql = "SP_IL_IssueResolution_Insert";
			// The key from the base Insert, or 0 on failure, replaces model.ID.
			model.ID = Insert(strSql);
			return model.ID;
		}

		/// <summary>
		/// 修改记录
		///  执行 Modify
		/// </summary>
		public bool Update()
		{
				string strSql = "SP_IL_IssueResolution_Update";
				return Update(strSql);

		}

		#endregion


	}
	}
