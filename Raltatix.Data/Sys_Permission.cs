/*
 * Data access for menu permission rows. The object holds its own field values instead of wrapping
 * a model. Callers set properties first: SelectByPK reads ID, and the PermissionId methods read
 * PermissionId. GetParameter then builds a fixed list of eight typed parameters from all fields
 * for the procedures that pass no parameters of their own. Write methods accept an optional
 * IDbTransaction that is handed straight to BaseData, so several writes can share one transaction.
 * Insert and ModifyByPermissionId both store their result in ID.
 */
using System.Data;

using System.Data.SqlClient;


using Raltatix.Tool;


namespace Raltatix.Data
{
	/// <summary>
	/// 系统菜单权限表切割类
	/// </summary>
	 public class Sys_Permission:BaseData
    {

		/// <summary>
		/// The object starts with default field values: ID and ParentID are 0 and the strings are
		/// null, until the caller assigns them.
		/// </summary>
		public Sys_Permission()
		{}
		#region  高层公用方法
		
		private int _id;
		// 编号
		public int ID 
		{
			get{ return this._id; }
			set{ this._id = value; }
		} 

		private string _title;
		// 模块名称
		public string Title 
		{
			get{ return this._title; }
			set{ this._title = value; }
		} 

		private string _url;
		// URL
		public string Url 
		{
			get{ return this._url; }
			set{ this._url = value; }
		} 

		private string _permissionid;
		// 程序ID
		public string PermissionId 
		{
			get{ return this._permissionid; }
			set{ this._permissionid = value; }
		} 

		private string _defaultpermission;
		// 默认权限
		public string DefaultPermission 
		{
			get{ return this._defaultpermission; }
			set{ this._defaultpermission = value; }
		} 

		private string _Enable;
		// 是否启用
		public string Enable 
		{
			get{ return this._Enable; }
			set{ this._Enable = value; }
		} 
		private string _description;
		// 权限描述
		public string Description 
		{
			get{ return this._description; }
			set{ this._description = value; }
		} 

		private int _parentID;
		// 父级ID
		public int ParentID 
		{
			get{ return this._parentID; }
			set{ this._parentID = value; }
		} 

		#region 
		protected override SqlParameter[] GetParameter()
		{
			// The position in this array decides which property fills each parameter, so the order
			// here must match the assignments below.
			SqlParameter[] Parameters = new SqlParameter[]
			{
				new SqlParameter("@ID",SqlDbType.Int),
					new SqlParameter("@Title",SqlDbType.NVarChar), 
					new SqlParameter("@Url",SqlDbType.NVarChar), 
					new SqlParameter("@PermissionID",SqlDbType.NVarChar), 
					new SqlParameter("@DefaultPermission",SqlDbType.NVarChar),
                    new SqlParameter("@Enable",SqlDbType.NVarChar), 
					new SqlParameter("@Description",SqlDbType.NVarChar),
				new SqlParameter("@ParentID",SqlDbType.NVarChar)};
			// Each value is assigned by index, so adding a parameter means updating both the array
			// and this block.
			Parameters[0].Value = this.ID;
			// A null string leaves Value null. ADO.NET then omits the parameter, so the
			// procedure's default is used.
			Parameters[1].Value = this.Title;
			Parameters[2].Value = this.Url;
			Parameters[3].Value = this.PermissionId;
			Parameters[4].Value = this.DefaultPermission;
			Parameters[5].Value  = this.Enable;
			Parameters[6].Value = this.Description;
			Parameters[7].Value = this.ParentID;
			return Parameters;
		}
		#endregion

		#endregion
		#region 函数


		/// <summary>
		/// 查询所有的信息
		/// </summary>
		/// <returns>包括全部的集合</returns>
		public System.Data.DataSet SelectAll()
		{
			string strSql="SP_Sys_Permission_SelectAll";
			return SelectByParameter(strSql);
		}

		/// <summary>
		///查询一条数据
		/// </summary>
		/// <returns>查询结果集</returns>
		public System.Data.DataSet SelectByPK()
		{
			string strSql="SP_Sys_Permission_SelectByPK";
			// Only ID is sent, so it must be set before the call.
			SqlParameter []pram=new SqlParameter[]{
													  new SqlParameter("@ID",ID)};
			return SelectByParameter(strSql,pram);
		}

		/// <summary>
		///查询数据,通过权限ID
		/// </summary>
		/// <returns>查询结果集</returns>
		public System.Data.DataSet SelectByPermissionId()
		{
			string strSql="SP_Sys_Permission_SelectByPermissionId";
			// PermissionId is the only input, so it must be set before calling.
			SqlParameter []pram=new SqlParameter[]{
													  new SqlParameter("@PermissionID",PermissionId)};
			return SelectByParameter(strSql,pram);
		}





		/// <summary>
		/// 删除数据,通过权限ID
		/// </summary>
		/// <param name="tran">事物</param>
		/// <returns>成功：true 失败：false</returns>
		public bool DeleteByPermissionId(IDbTransaction tran = null)
		{
			string strSql="SP_Sys_Permission_DeleteByPermissionId";
			SqlParameter []pram=new SqlParameter[]{
													  new SqlParameter("@PermissionID",PermissionId)};
			// A null tran is passed on unchanged, leaving the base class to run without a caller
			// transaction.
			return DeleteByParameter(tran,strSql,pram);
		}


		/// <summary>
		/// 修改数据,通过权限ID
		/// </summary>
		/// <param name="tran">事物</param>
		/// <returns>成功返回ID,不成功返回0</returns>
		public int ModifyByPermissionId(IDbTransaction tran = null)
		{
			string strSql="SP_Sys_Permission_ModifyByPermissionId";
			// This runs the modify procedure through the base Insert path, and its return value
			// overwrites ID.
			this.ID=Insert(tran,strSql);
			return this.ID;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="tran">事物</param>
		/// <returns>成功返回ID,不成功返回0</returns>
		public int Insert(IDbTransaction tran = null)
		{
			string strSql="SP_Sys_Permission_Insert";
			// The key returned by the base, 0 on failure per the summary, replaces ID for later
			// calls on this object.
			this.ID=Insert(tran,strSql);
			return this.ID;
		}


		#endregion


	}
	}
