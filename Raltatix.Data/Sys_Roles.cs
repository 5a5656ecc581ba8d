/*
 * Represents a role row held in its own fields and sent to stored procedures through BaseData.
 * GetParameter sends all five properties by fixed index. SelectByPK and DeleteByPK key on the ID
 * property, while SelectByCompanyID takes its company from an argument rather than from the
 * CompanyID property. Insert, Update and DeleteByPK accept an optional transaction, null by
 * default, which they pass on to BaseData.
 */
using System.Data;
using System.Data.SqlClient;
using Raltatix.Model;


namespace Raltatix.Data
{
	public class Sys_Roles : BaseData
	{
		#region 构造方法
		public Sys_Roles()
		{ }
		#endregion

		#region 定义参数

		private int _id;

		private string _name;

		private string _description;

		private int _CreateUserID;
			
		private int _CompanyID;
			
		#endregion

		#region 定义属性
		public int ID
		{
			set { _id = value; }
			get { return _id; }
		}
		
		public string Name
		{
			set { _name = value; }
			get { return _name; }
		}
		
		public string Description
		{
			set { _description = value; }
			get { return _description; }
		}
		
        public int CreateUserID
		{
			set { _CreateUserID = value; }
			get { return _CreateUserID; }
		}
		
		public int CompanyID
		{
			set { _CompanyID = value; }
			get { return _CompanyID; }
		}
		#endregion
        
		/// <summary>
		/// 参数初始化方法
		/// </summary>
		protected override SqlParameter[] GetParameter()
		{
			// Indexes 0 to 4 below must stay in step with this order. ID, CreateUserID and
			// CompanyID are Int, and Name and Description are NVarChar.
			SqlParameter[] parameter = new SqlParameter[]{
			new SqlParameter("@ID",SqlDbType.Int),
			new SqlParameter("@Name",SqlDbType.NVarChar),
			new SqlParameter("@Description",SqlDbType.NVarChar),
			new SqlParameter("@CreateUserID",SqlDbType.Int),
			new SqlParameter("@CompanyID",SqlDbType.Int)
			};

					// The int fields default to 0, so an unset ID, CreateUserID or CompanyID is
					// sent as 0, not null.
					parameter[0].Value = this.ID;
		
					parameter[1].Value = this.Name;
		
					parameter[2].Value = this.Description;
		
					parameter[3].Value = this.CreateUserID;	
		
					parameter[4].Value = this.CompanyID;
		
			return parameter;
		}
        #region select method
        /// <summary>
		/// 按Key查询一行记录
        /// </summary>
        public DataSet SelectByPK()
        {
            string strProName = "SP_Sys_Roles_SelectByPK";
            // Uses this.ID, so set ID first.
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ID", this.ID) };
            return this.SelectByParameter(strProName, parameter);
			
        }
		/// <summary>
		/// 按公司ID查询记录
		/// </summary>
		public DataSet SelectByCompanyID(int CompanyID)
				{
					string strProName = "SP_Sys_Roles_SelectByCompanyID";
            // The argument, not this.CompanyID, is sent, so the property can stay unset for this
            // query.
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@CompanyID",CompanyID) };
            return this.SelectByParameter(strProName, parameter); 
				}
		/// <summary>
		/// 按Key删除一行记录
		/// </summary>
		public bool DeleteByPK(IDbTransaction tran = null)
		{
			string strProName = "SP_Sys_Roles_DeleteByPK";
			SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ID", this.ID)};
			return  DeleteByParameter(tran, strProName, parameter); 
		}
        #endregion

        #region insert method

        /// <summary>
        /// insert
        /// </summary>
        public int Insert(IDbTransaction tran = null)
        {
            string strProName = "SP_Sys_Roles_Insert";
            // The returned key overwrites ID, which SelectByPK and DeleteByPK then use.
            this.ID = Insert(tran, strProName);

            return this.ID;
        }

        #endregion

		#region update method

		/// <summary>
		/// update
		/// </summary>
		public bool Update(IDbTransaction tran = null)
		{
			string strProName = "SP_Sys_Roles_Update";
			// Sends every property through GetParameter, so load or set all of them before
			// updating.
			return Update(tran, strProName);
		}
		#endregion
    }
}
