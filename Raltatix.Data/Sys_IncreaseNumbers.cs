/*
 * Holds one Sys_IncreaseNumbers row and reads, inserts and deletes such rows through stored
 * procedures, handing execution to BaseData. For both lookup and delete, rows are chosen by the
 * pair Type and CompanyID rather than by ID. Insert sends all nine properties through the
 * GetParameter override and stores the returned key in ID. Set Type and CompanyID before calling
 * SelectByTypeAndCompanyID or DeleteByTypeAndCompanyID.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Raltatix.Data
{
	/// <summary>
	///   数据层：递增数生成表 数据。
	/// </summary>
	public class Sys_IncreaseNumbers : BaseData
	{
		private int _id;
		private int _type;
		private string _constant;
		private string _variable;
		private int _length;
		private int _increasenumber;
		private bool _iscycle;
		private bool _isbeginzero;
        /// <summary>
        /// CompanyID is sent next to Type in every select and delete, so matching is always per
        /// company.
        /// </summary>
        private int _CompanyID;

		public Sys_IncreaseNumbers()
		{
		}
		/// <summary>
        /// 获取或设置 ID字段。
		/// </summary>
		public int ID
        {
            get { return _id; }
            set { _id = value;}
        }
		/// <summary>
        /// 获取或设置 类型值字段。
		/// </summary>
		public int Type
        {
            get { return _type; }
            set { _type = value;}
        }
		/// <summary>
        /// 获取或设置 常量字段。
		/// </summary>
		public string Constant
        {
            get { return _constant; }
            set { _constant = value;}
        }
		/// <summary>
        /// 获取或设置 变量字段。
		/// </summary>
		public string Variable
        {
            get { return _variable; }
            set { _variable = value;}
        }
		/// <summary>
        /// 获取或设置 编码长度字段。
		/// </summary>
		public int Length
        {
            get { return _length; }
            set { _length = value;}
        }
		/// <summary>
        /// 获取或设置 递增值字段。
		/// </summary>
		public int IncreaseNumber
        {
            get { return _increasenumber; }
            set { _increasenumber = value;}
        }
		/// <summary>
        /// 获取或设置 是否循环字段。
		/// </summary>
		public bool IsCycle
        {
            get { return _iscycle; }
            set { _iscycle = value;}
        }
        /// <summary>
        /// 获取或设置 是否从零开始字段。
        /// </summary>
        public bool IsBeginZero
        {
			get { return _isbeginzero; }
            set { _isbeginzero = value;}
		}

        /// <summary>
        /// 获取数据操作表的公司代码。
        /// </summary>
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; }
        }

        /// <summary>
        /// 获得操作参数数组。
        /// </summary>
        protected override SqlParameter[] GetParameter()
        {
            // Overrides BaseData's parameter builder. The nine parameters are filled by index
            // below, p[0] @ID through p[8] @CompanyID, so their order here and the assignments
            // must change together.
            SqlParameter[] p={
						new SqlParameter("@ID",SqlDbType.Int),
						new SqlParameter("@Type",SqlDbType.Int),
						new SqlParameter("@Constant",SqlDbType.NVarChar),
						new SqlParameter("@Variable",SqlDbType.NVarChar),
						new SqlParameter("@Length",SqlDbType.Int),
						new SqlParameter("@IncreaseNumber",SqlDbType.Int),
						new SqlParameter("@IsCycle",SqlDbType.Bit),
						new SqlParameter("@IsBeginZero",SqlDbType.Bit),
                        new SqlParameter("@CompanyID",SqlDbType.Int)
					};
            p[0].Value = ID;
            p[1].Value = Type;
            p[2].Value = Constant;
            p[3].Value = Variable;
            p[4].Value = Length;
            p[5].Value = IncreaseNumber;
            p[6].Value = IsCycle;
            p[7].Value = IsBeginZero;
            p[8].Value = CompanyID;
            return p;
        }

        /// <summary>
        /// 通过类型获取所有数据,存储过程名：SP_Sys_IncreaseNumbers_SelectByTypeAndCompanyID。
        /// </summary>
        /// <returns></returns>
        public DataSet SelectByTypeAndCompanyID()
        {
            string spName = "SP_Sys_IncreaseNumbers_SelectByTypeAndCompanyID";

            // Only Type and CompanyID are sent, so the other properties have no effect on the
            // result.
            SqlParameter[] pars = new SqlParameter[] {
											new SqlParameter("@Type",Type),
											new SqlParameter("@CompanyID",CompanyID)
										};

            return SelectByParameter(spName, pars);
        }

        /// <summary>
        /// 插入方法。
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <returns></returns>
        public int Insert(IDbTransaction tran = null)
        {
            string spName = "SP_Sys_IncreaseNumbers_Insert";

            // The base Insert result is kept in ID as well as returned, so this object then refers
            // to the new row.
            ID = this.Insert(tran, spName);
            return ID;
        }

        /// <summary>
        /// 通过类型和公司代码删除数据，存储过程名：SP_Sys_IncreaseNumbers_DeleteByTypeAndCompanyID。
        /// </summary>
        public bool DeleteByTypeAndCompanyID(IDbTransaction tran = null)
        {
            string sp = "SP_Sys_IncreaseNumbers_DeleteByTypeAndCompanyID";

            // ID is not sent, so the rows removed are decided by Type and CompanyID alone.
            SqlParameter[] pars = new SqlParameter[] {
											new SqlParameter("@Type",Type),
											new SqlParameter("@CompanyID",CompanyID)
											};

            // The base class's boolean result is returned unchanged.
            return DeleteByParameter(tran, sp, pars);
        }
	}
}
