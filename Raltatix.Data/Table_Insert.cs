/*
 * Runs generic inserts through the SP_Table_Insert procedure, passing table names, field lists and
 * value lists as comma-separated strings, and reads an integer back from an output parameter.
 * InsertByText passes raw SQL straight to the base class and returns the new ID through its out
 * argument.
 */
using System.Data;
using System.Data.SqlClient;

namespace Raltatix.Data
{
	/// <summary>
/// 表插入执行类
/// </summary>
	public class Table_Insert : BaseData
	{    
	#region 从方法

		/// <summary>通过Table表的方式插入一条记录</summary>
		/// <param name="table">表名(多个表名用','号隔开)</param>
		/// <param name="fields">字段集合(字段之间用','号隔开)多个表时表名.例如Tab1.X1</param>
		/// <param name="values">值集合(值与值之间用','号隔开)多个表时表名.例如Tab1.X1</param>
		public  int Insert(string table,string fields,string values)
		{
			string SelectSql = "SP_Table_Insert";
			int returnValue = 0; // 返回参数
			SqlParameter []Parameters = new SqlParameter[]
			{
				new SqlParameter("@ReturnValue",returnValue),
				new SqlParameter("@Table",table),
				new SqlParameter("@Fields",fields),
				new SqlParameter("@Values",values)
			};
			
			// The initial 0 is only a placeholder; marking it Output lets the procedure's value be
			// read after execution.
			Parameters[0].Direction=ParameterDirection.Output;
			IDbTransaction tran = null;
			// If Execute reports failure, returnValue keeps its initial 0, and the output
			// parameter is never read.
			if(Execute(tran,SelectSql,Parameters) && Parameters!=null && Parameters.Length>0)
			{
				returnValue = Raltatix.Tool.Format.GetIntByObject(Parameters[0].Value);
			}
			return returnValue;
		}

        /// <summary>通过SQL文本插入一条记录</summary>
        /// <param name="sql">插入语句</param>
        /// <param name="id">新记录的ID</param>
        public bool InsertByText(string sql, out int id)
        {
            return base.InsertByText(sql, out id);
        }




	#endregion
	}
}
