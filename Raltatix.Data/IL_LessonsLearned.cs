/*
 * Data access for lessons-learned records, wrapping one model object over BaseData. SelectByPK and
 * DeleteByPK send only an @ID parameter. Insert and Update pass just a procedure name, and this
 * class supplies their values through GetParameter, which maps every public model property to a
 * same-named parameter. Insert puts the returned key into model.ID and so needs a non-null model.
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
	 public class IL_LessonsLearned:BaseData
    {
		private Raltatix.Model.IL_LessonsLearnedModel model;
        public IL_LessonsLearned(Raltatix.Model.IL_LessonsLearnedModel model)
		{
            this.model = model;
		}
		#region 取参数组函数
		///<summary>应用程序参数数组，如果为空时不创建参数</summary>
        protected override SqlParameter[] GetParameter()
        {

            // Null is returned when no model exists, so no parameter array is built.
            if (model == null)
                return null;
            System.Type type = model.GetType();
            // For example, a property Title becomes parameter @Title. Properties and parameters
            // pair one-to-one in reflection order.
            PropertyInfo[] Fields = type.GetProperties();
            SqlParameter[] Parameters = new SqlParameter[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                string name = Fields[i].Name;
                object value = Fields[i].GetValue(model, null);
                if (value is DateTime)
                {
                    // Both DateTime.MinValue and DateTime.MaxValue count as no date and are sent
                    // as null. ADO.NET omits such a parameter, so the procedure's default applies.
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
            string strSql = "SP_IL_LessonsLearned_SelectAll";
            return SelectByParameter(strSql);
        }
        public System.Data.DataSet SelectByPK(int ID)
		{
            string strSql = "SP_IL_LessonsLearned_SelectByPK";
			            SqlParameter []pram = new SqlParameter[]{
															new SqlParameter("@ID", ID)
         							};
			return SelectByParameter(strSql,pram);
		}
        public bool DeleteByPK(int ID)
		{
            string strSql = "SP_IL_LessonsLearned_DeleteByPK";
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
            string strSql = "SP_IL_LessonsLearned_Insert";
			// On failure the base returns 0 per the summary, and that 0 still overwrites model.ID.
			model.ID = Insert(strSql);
			return model.ID;
		}

		/// <summary>
		/// 修改记录
		///  执行 Modify
		/// </summary>
		public bool Update()
		{
				string strSql = "SP_IL_LessonsLearned_Update";
				return Update(strSql);

		}

		#endregion


	}
	}
