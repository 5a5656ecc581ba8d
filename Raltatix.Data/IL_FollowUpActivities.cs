/*
 * Data access for follow-up activity records, built on BaseData around one model object. Reads and
 * deletes pass an explicit key parameter: @ID, or @IssueDetailID to list the activities of one
 * issue detail. Insert and Update hand only a procedure name to the base class, and this class
 * gives them values through GetParameter, which reflects over every public model property. Insert
 * copies the new key into model.ID, so it needs a non-null model.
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
	 public class IL_FollowUpActivities:BaseData
    {
		private Raltatix.Model.IL_FollowUpActivitiesModel model;
        public IL_FollowUpActivities(Raltatix.Model.IL_FollowUpActivitiesModel model)
		{
            this.model = model;
		}
		#region 取参数组函数
		///<summary>应用程序参数数组，如果为空时不创建参数</summary>
        protected override SqlParameter[] GetParameter()
        {

            // With no model there are no values to send, so null is returned rather than an empty
            // array.
            if (model == null)
                return null;
            System.Type type = model.GetType();
            PropertyInfo[] Fields = type.GetProperties();
            // The array is sized to the property count, and each slot is filled in property order.
            SqlParameter[] Parameters = new SqlParameter[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                string name = Fields[i].Name;
                object value = Fields[i].GetValue(model, null);
                if (value is DateTime)
                {
                    // A MinValue or MaxValue date is sent as null. A null Value, unlike
                    // DBNull.Value, makes ADO.NET leave the parameter out, so the procedure's
                    // default is used.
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
            string strSql = "SP_IL_FollowUpActivities_SelectAll";
            return SelectByParameter(strSql);
        }
        public System.Data.DataSet SelectByPK(int ID)
		{
            string strSql = "SP_IL_FollowUpActivities_SelectByPK";
			            SqlParameter []pram = new SqlParameter[]{
															new SqlParameter("@ID", ID)
         							};
			return SelectByParameter(strSql,pram);
		}
        public DataSet SelectByIssueDetailID(int issueDetailID)
        {
            string strSql = "SP_IL_FollowUpActivities_SelectByIssueDetailID";
            // Unlike SelectByPK, this filters on the parent issue detail and can return many rows.
            SqlParameter[] pram = new SqlParameter[]{
														            new SqlParameter("@IssueDetailID", issueDetailID)
         							};
            return SelectByParameter(strSql, pram);
        }
        public bool DeleteByPK(int ID)
		{
            string strSql = "SP_IL_FollowUpActivities_DeleteByPK";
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
            string strSql = "SP_IL_FollowUpActivities_Insert";
			// The base result, 0 on failure per the summary, replaces model.ID even when the
			// insert failed.
			model.ID = Insert(strSql);
			return model.ID;
		}

		/// <summary>
		/// 修改记录
		///  执行 Modify
		/// </summary>
		public bool Update()
		{
				string strSql = "SP_IL_FollowUpActivities_Update";
				return Update(strSql);

		}

		#endregion


	}
	}
