/*
 * Keeps a registration record in its own fields rather than in a separate model and sends it to
 * stored procedures through BaseData. GetParameter builds nine typed parameters in a fixed order
 * and fills them by index from the properties. SelectByPK and DeleteByPK read the key from the ID
 * property, and Insert writes the new key back into it. Insert, Update and DeleteByPK take an
 * optional transaction, null by default, which they hand to the base overloads.
 */
using System.Data;
using System.Data.SqlClient;
using Raltatix.Model;


namespace Raltatix.Data
{
	public class Sys_Register : BaseData
	{
		#region 构造方法
		public Sys_Register()
		{ }
		#endregion

		#region 定义参数

		private int _id;

		/// <summary>
		/// Held as a string, so the date goes out as NVarChar text rather than as a date type.
		/// </summary>
		private string _createdDate;

		private string _licenseNumber;

		private string _registerID;

		private string _password;

		private string _CompanyName;
			
		private string _SystemLicense;
			
		/// <summary>
		/// Days and Users are also strings and are sent as NVarChar.
		/// </summary>
		private string _Days;
			
		private string _Users;
			
		#endregion

		#region 定义属性
		public int ID
		{
			set { _id = value; }
			get { return _id; }
		}
		
		public string CreatedDate
		{
			set { _createdDate = value; }
			get { return _createdDate; }
		}
		
		public string LicenseNumber
		{
			set { _licenseNumber = value; }
			get { return _licenseNumber; }
		}
		
		public string RegisterID
		{
			set { _registerID = value; }
			get { return _registerID; }
		}
		
		public string Password
		{
			set { _password = value; }
			get { return _password; }
		}
		
		public string CompanyName
		{
			set { _CompanyName = value; }
			get { return _CompanyName; }
		}
		
		public string SystemLicense
		{
			set { _SystemLicense = value; }
			get { return _SystemLicense; }
		}
		
		public string Days
		{
			set { _Days = value; }
			get { return _Days; }
		}
		
		public string Users
		{
			set { _Users = value; }
			get { return _Users; }
		}
		#endregion
        
		/// <summary>
		/// 参数初始化方法
		/// </summary>
		protected override SqlParameter[] GetParameter()
		{
			// The array order defines the indexes used below, so adding or reordering a parameter
			// here means changing the matching index assignment too, or values land in the wrong
			// parameter.
			SqlParameter[] parameter = new SqlParameter[]{
			new SqlParameter("@ID",SqlDbType.Int),
			new SqlParameter("@CreatedDate",SqlDbType.NVarChar),
			new SqlParameter("@LicenseNumber",SqlDbType.NVarChar),
			new SqlParameter("@RegisterID",SqlDbType.NVarChar),
			new SqlParameter("@Password",SqlDbType.NVarChar),
			new SqlParameter("@CompanyName",SqlDbType.NVarChar),
			new SqlParameter("@SystemLicense",SqlDbType.NVarChar),
			new SqlParameter("@Days",SqlDbType.NVarChar),
			new SqlParameter("@Users",SqlDbType.NVarChar)
			};

					// ID is an int and defaults to 0, so an unset key is sent as 0, not null.
					parameter[0].Value = this.ID;
		
					parameter[1].Value = this.CreatedDate;
		
					parameter[2].Value = this.LicenseNumber;
		
					parameter[3].Value = this.RegisterID;
		
					parameter[4].Value = this.Password;
		
					parameter[5].Value = this.CompanyName;
		
					parameter[6].Value = this.SystemLicense;
		
					parameter[7].Value = this.Days;
		
					parameter[8].Value = this.Users;	
		
			return parameter;
		}
        #region select method
        /// <summary>
        /// 查询所有行记录
        /// </summary>
        public DataSet SelectAll()
        {
            string strProName = "SP_Sys_Register_SelectAll";
            return this.SelectByParameter(strProName, new object[] { });
			
        }
		/// <summary>
		/// 按Key查询一行记录
		/// </summary>
		public DataSet SelectByPK()
				{
					string strProName = "SP_Sys_Register_SelectByPK";
					// Reads this.ID, so ID must be set before the call; otherwise 0 is queried.
					SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ID", this.ID) };
					return this.SelectByParameter(strProName, parameter); 
				}
		/// <summary>
		/// 按Key删除一行记录
		/// </summary>
		public bool DeleteByPK(IDbTransaction tran = null)
		{
			string strProName = "SP_Sys_Register_DeleteByPK";
			SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ID", this.ID)};
			// The transaction argument is forwarded unchanged, and leaving it out passes null.
			return  DeleteByParameter(tran, strProName, parameter); 
		}
        #endregion

        #region insert method

        /// <summary>
        /// insert
        /// </summary>
        public int Insert(IDbTransaction tran = null)
        {
            string strProName = "SP_Sys_Register_Insert";
            // The returned key replaces ID, so a following Update, SelectByPK or DeleteByPK on the
            // same instance uses the new key.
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
			string strProName = "SP_Sys_Register_Update";
			// Row values come from the properties through GetParameter, so they must all be set
			// before calling.
			return Update(tran, strProName);
		}
		#endregion
	}
}
