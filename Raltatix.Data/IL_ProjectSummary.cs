/*
 * Combines the values of one IL_ProjectSummary row with the stored-procedure calls that read and
 * write it, so the class is both entity and data access. The properties hold the row. SelectByPK
 * and DeleteByPK use only ID, while Insert and Update send every property through GetParameter.
 * The write methods take a transaction: with null they run against Configuration.ConnectionString,
 * otherwise they run inside the caller's SqlTransaction. Insert stores the returned key in ID, so
 * the same object can then be updated or deleted.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;


namespace Raltatix.Data
{
	/// <summary>
	///   数据层：项目显示表数据模型实体类。
	/// </summary>
	[Serializable]
	public class IL_ProjectSummary
	{
		/// <summary>
		/// Private fields back the properties one to one. All of them are serialized, since the
		/// class is marked Serializable.
		/// </summary>
		private int _id;
		private int _programid;
		private string _programname;
		private string _programdescription;
		private int _projectid;
		private string _projectname;
		private string _projectdescription;
		private string _organization;
		private string _division;
		private string _projectowner;
		private string _projectmanager;
		/// <summary>
		/// The four dates are held as strings and sent as NVarChar, so no parsing or format check
		/// happens here. Whatever text the caller sets is what the procedure receives.
		/// </summary>
		private string _plannedstartdate;
		private string _plannedfinishdate;
		private string _actualstartdate;
		private string _actualfinishdate;
		private int _plannedmanhours;
		private int _actualmanhours;
		/// <summary>
		/// Costs are decimal and go out as SqlDbType.Decimal with no precision or scale set on the
		/// parameter.
		/// </summary>
		private decimal _estimatedcost;
		private decimal _actualcost;
		private string _notes;
		private string _documents;
		/// <summary>
		/// Flag and IsDeleted carry no behaviour in this class. Both are written on every Insert
		/// and Update, so an object built from scratch sends 0 and false unless they are set.
		/// </summary>
		private int _flag;
		private bool _isdeleted;
		/// <summary>
		/// 构造函数。
		/// </summary>
		public IL_ProjectSummary()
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
        /// 获取或设置 项目集编号字段。
		/// </summary>
		public int ProgramId
        {
            get { return _programid; }
            set { _programid = value;}
        }
		/// <summary>
        /// 获取或设置 项目集名称字段。
		/// </summary>
		public string ProgramName
        {
            get { return _programname; }
            set { _programname = value;}
        }
		/// <summary>
        /// 获取或设置 项目集简介字段。
		/// </summary>
		public string ProgramDescription
        {
            get { return _programdescription; }
            set { _programdescription = value;}
        }
		/// <summary>
        /// 获取或设置 项目编号字段。
		/// </summary>
		public int ProjectId
        {
            get { return _projectid; }
            set { _projectid = value;}
        }
		/// <summary>
        /// 获取或设置 项目名称字段。
		/// </summary>
		public string ProjectName
        {
            get { return _projectname; }
            set { _projectname = value;}
        }
		/// <summary>
        /// 获取或设置 项目简介字段。
		/// </summary>
		public string ProjectDescription
        {
            get { return _projectdescription; }
            set { _projectdescription = value;}
        }
		/// <summary>
        /// 获取或设置 所属单位字段。
		/// </summary>
		public string Organization
        {
            get { return _organization; }
            set { _organization = value;}
        }
		/// <summary>
        /// 获取或设置 所属部门字段。
		/// </summary>
		public string Division
        {
            get { return _division; }
            set { _division = value;}
        }
		/// <summary>
        /// 获取或设置 项目经理（责任人）字段。
		/// </summary>
		public string ProjectOwner
        {
            get { return _projectowner; }
            set { _projectowner = value;}
        }
		/// <summary>
        /// 获取或设置 项目管理员（经理）字段。
		/// </summary>
		public string ProjectManager
        {
            get { return _projectmanager; }
            set { _projectmanager = value;}
        }
		/// <summary>
        /// 获取或设置 计划开始时间字段。
		/// </summary>
		public string PlannedStartDate
        {
            get { return _plannedstartdate; }
            set { _plannedstartdate = value;}
        }
		/// <summary>
        /// 获取或设置 计划完成时间字段。
		/// </summary>
		public string PlannedFinishDate
        {
            get { return _plannedfinishdate; }
            set { _plannedfinishdate = value;}
        }
		/// <summary>
        /// 获取或设置 实际开始时间字段。
		/// </summary>
		public string ActualStartDate
        {
            get { return _actualstartdate; }
            set { _actualstartdate = value;}
        }
		/// <summary>
        /// 获取或设置 实际完成时间字段。
		/// </summary>
		public string ActualFinishDate
        {
            get { return _actualfinishdate; }
            set { _actualfinishdate = value;}
        }
		/// <summary>
        /// 获取或设置 计划使用工时字段。
		/// </summary>
		public int PlannedManHours
        {
            get { return _plannedmanhours; }
            set { _plannedmanhours = value;}
        }
		/// <summary>
        /// 获取或设置 实际消耗工时字段。
		/// </summary>
		public int ActualManHours
        {
            get { return _actualmanhours; }
            set { _actualmanhours = value;}
        }
		/// <summary>
        /// 获取或设置 预估费用字段。
		/// </summary>
		public decimal EstimatedCost
        {
            get { return _estimatedcost; }
            set { _estimatedcost = value;}
        }
		/// <summary>
        /// 获取或设置 实际消耗费用字段。
		/// </summary>
		public decimal ActualCost
        {
            get { return _actualcost; }
            set { _actualcost = value;}
        }
		/// <summary>
        /// 获取或设置 备注字段。
		/// </summary>
		public string Notes
        {
            get { return _notes; }
            set { _notes = value;}
        }
		/// <summary>
        /// 获取或设置 附件字段。
		/// </summary>
		public string Documents
        {
            get { return _documents; }
            set { _documents = value;}
        }
		/// <summary>
        /// 获取或设置 标志位字段。
		/// </summary>
		public int Flag
        {
            get { return _flag; }
            set { _flag = value;}
        }
		/// <summary>
        /// 获取或设置 是否删除字段。
		/// </summary>
		public bool IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value;}
        }
		/// <summary>
        /// 获取所有数据，存储过程名：SP_IL_ProjectSummary_SelectAll。
		/// </summary>
		public DataSet SelectAll()
		{
			// The DataSet is returned as is; nothing is copied into this object's properties.
			string sp="SP_IL_ProjectSummary_SelectAll";
            return SqlHelper.ExecuteDataset(Configuration.ConnectionString, CommandType.StoredProcedure, sp);
		}
		/// <summary>
        /// 获取主键相关信息，存储过程名：SP_IL_ProjectSummary_SelectByPK。
		/// </summary>
		public DataSet SelectByPK()
		{
			// Only ID is read from this object, so set it before calling. The row comes back as a
			// DataSet, and the other properties are left unchanged.
			string sp="SP_IL_ProjectSummary_SelectByPK";

			SqlParameter[] pars=new SqlParameter[] {
											new SqlParameter("@ID",ID)
											};
            return SqlHelper.ExecuteDataset(Configuration.ConnectionString, sp, pars);
		}
		/// <summary>
        /// 通过主键删除数据，存储过程名：SP_IL_ProjectSummary_DeleteByPK。
		/// </summary>
        /// <param name="tran">事物对象。</param>
		public void DeleteByPK(IDbTransaction tran)
		{
			// Like SelectByPK, the row is chosen by ID alone, and no other property is sent.
			string sp="SP_IL_ProjectSummary_DeleteByPK";

			SqlParameter[] pars=new SqlParameter[] {
											new SqlParameter("@ID",ID)
											};
            // A null tran runs the delete against the connection string on its own. Otherwise tran
            // is cast to SqlTransaction, so a transaction from another provider throws
            // InvalidCastException.
            if (tran == null)
                SqlHelper.ExecuteNonQuery(Configuration.ConnectionString, CommandType.StoredProcedure, sp, pars);
            else
                SqlHelper.ExecuteNonQuery((SqlTransaction)tran, CommandType.StoredProcedure, sp, pars);
		}
		/// <summary>
        /// 插入数据，存储过程名：SP_IL_ProjectSummary_Insert。
		/// </summary>
        /// <param name="tran">事物对象。</param>
		public void Insert(IDbTransaction tran)
		{
			string sp="SP_IL_ProjectSummary_Insert";

			// All 23 properties are sent, including ID, whose current value the procedure receives
			// before it is replaced by the scalar result below.
			SqlParameter[] pars=(SqlParameter[])GetParameter();
            // The first column of the procedure's first row becomes ID. A null scalar gives 0, and
            // DBNull throws, leaving ID unchanged.
            if (tran == null)
                ID = Convert.ToInt32(SqlHelper.ExecuteScalar(Configuration.ConnectionString, CommandType.StoredProcedure, sp, pars));
            else
                ID = Convert.ToInt32(SqlHelper.ExecuteScalar((SqlTransaction)tran, CommandType.StoredProcedure, sp, pars));
		}
		/// <summary>
        /// 更新数据，存储过程名：SP_IL_ProjectSummary_Update。
		/// </summary>
        /// <param name="tran">事物对象。</param>
		public void Update(IDbTransaction tran)
		{
			string sp="SP_IL_ProjectSummary_Update";

            // Each branch builds a fresh set of parameters from the current properties, with ID
            // picking the row to change. The tran cast follows the same rule as in DeleteByPK.
            if (tran == null)
                SqlHelper.ExecuteNonQuery(Configuration.ConnectionString, CommandType.StoredProcedure, sp, (SqlParameter[])GetParameter());
            else
                SqlHelper.ExecuteNonQuery((SqlTransaction)tran, CommandType.StoredProcedure, sp, (SqlParameter[])GetParameter());
		}
		/// <summary>
		/// 获得操作参数数组。
		/// </summary>
		protected IDbDataParameter[] GetParameter()
		{
			// The array order fixes the indexes used below, p[0] @ID through p[22] @IsDeleted.
			// Adding a column means inserting a parameter here and renumbering every later
			// assignment. Notes alone is NText; the other text columns are NVarChar with sizes
			// inferred from their values.
			SqlParameter[] p={
						new SqlParameter("@ID",SqlDbType.Int),
						new SqlParameter("@ProgramId",SqlDbType.Int),
						new SqlParameter("@ProgramName",SqlDbType.NVarChar),
						new SqlParameter("@ProgramDescription",SqlDbType.NVarChar),
						new SqlParameter("@ProjectId",SqlDbType.Int),
						new SqlParameter("@ProjectName",SqlDbType.NVarChar),
						new SqlParameter("@ProjectDescription",SqlDbType.NVarChar),
						new SqlParameter("@Organization",SqlDbType.NVarChar),
						new SqlParameter("@Division",SqlDbType.NVarChar),
						new SqlParameter("@ProjectOwner",SqlDbType.NVarChar),
						new SqlParameter("@ProjectManager",SqlDbType.NVarChar),
						new SqlParameter("@PlannedStartDate",SqlDbType.NVarChar),
						new SqlParameter("@PlannedFinishDate",SqlDbType.NVarChar),
						new SqlParameter("@ActualStartDate",SqlDbType.NVarChar),
						new SqlParameter("@ActualFinishDate",SqlDbType.NVarChar),
						new SqlParameter("@PlannedManHours",SqlDbType.Int),
						new SqlParameter("@ActualManHours",SqlDbType.Int),
						new SqlParameter("@EstimatedCost",SqlDbType.Decimal),
						new SqlParameter("@ActualCost",SqlDbType.Decimal),
						new SqlParameter("@Notes",SqlDbType.NText),
						new SqlParameter("@Documents",SqlDbType.NVarChar),
						new SqlParameter("@Flag",SqlDbType.Int),
						new SqlParameter("@IsDeleted",SqlDbType.Bit)
					};
			// Values are read through the properties, not the fields. A string property left null
			// gives a parameter with no value rather than DBNull.
			p[0].Value=ID;
			p[1].Value=ProgramId;
			p[2].Value=ProgramName;
			p[3].Value=ProgramDescription;
			p[4].Value=ProjectId;
			p[5].Value=ProjectName;
			p[6].Value=ProjectDescription;
			p[7].Value=Organization;
			p[8].Value=Division;
			p[9].Value=ProjectOwner;
			p[10].Value=ProjectManager;
			p[11].Value=PlannedStartDate;
			p[12].Value=PlannedFinishDate;
			p[13].Value=ActualStartDate;
			p[14].Value=ActualFinishDate;
			p[15].Value=PlannedManHours;
			p[16].Value=ActualManHours;
			p[17].Value=EstimatedCost;
			p[18].Value=ActualCost;
			p[19].Value=Notes;
			p[20].Value=Documents;
			p[21].Value=Flag;
			p[22].Value=IsDeleted;
			return p;
		}
	}
}
