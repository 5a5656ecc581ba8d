/*
 * Holds one user record as plain properties and runs the SP_Sys_Users stored procedures with it,
 * so it is both the row object and its data access on top of BaseData. Callers set the properties
 * a call needs, such as ID, CompanyID or LoginName, and then invoke the method. Most queries read
 * the instance's current values rather than taking arguments. GetParameter turns the whole record
 * into a fixed, ordered parameter list that BaseData uses for Insert and Update. Write methods
 * take an optional transaction and use a new connection when it is null.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace Raltatix.Data
{
	/// <summary>
	/// Sys_Users 
	/// </summary>
	public class Sys_Users:BaseData
	{
		public Sys_Users()
		{}
   #region property

		/// <summary>
		/// Each backing field starts at 0, an empty string or false. Unset properties are therefore
		/// sent as those values, never as database NULL.
		/// </summary>
		private int _id=0;
		private int _createuserid=0;
		private string _employeeid=string.Empty;
		private string _loginname=string.Empty;
		private string _loginpassword=string.Empty;
		private string _firstname=string.Empty;
		private string _lastname=string.Empty;
		private string _middleinitial=string.Empty;
		private string _title=string.Empty;
		private string _pager=string.Empty;
		private string _cellphone=string.Empty;
		private string _emailaddress=string.Empty;
		private string _phoneoffice=string.Empty;
		private string _ext=string.Empty;
		private string _officeaddressline1=string.Empty;
		private string _officeaddressline2=string.Empty;
		private string _city=string.Empty;
		private string _state=string.Empty;
		private string _zip=string.Empty;
		private string _country=string.Empty;
		private string _mailstop=string.Empty;
		private string _notes=string.Empty;
		private string _specialty=string.Empty;
		private string _currentstatus = string.Empty;
		private bool _isactive=false;
		private bool _isdelete=false;
		private string _homeaddressline1=string.Empty;
		private string _homeaddressline2=string.Empty;
		private string _privatecity=string.Empty;
		private string _privatestate=string.Empty;
		private string _privatezip=string.Empty;
		private string _privatecountry=string.Empty;
		private string _homephone1=string.Empty;
		private string _homephone2=string.Empty;
		private string _privateemailaddress=string.Empty;
        /// <summary>
        /// The three dates are held as strings and sent as NVarChar. Their format is whatever the
        /// caller assigns, because this class does no date parsing.
        /// </summary>
        private string _createdate = string.Empty;
        private string _updatedate = string.Empty;
        private string _deletedate = string.Empty;
		private int _type=0;
       /// <summary>
       /// The fields from here on follow the same rule: ints start at 0, strings at empty, and the
       /// bool at false.
       /// </summary>
       private int _companyID = 0;
       private string _messagePassword = string.Empty;
       private string _CurrentStatusOfReason = string.Empty;
       private string _Department = string.Empty;
       private string _CurrentLocation = string.Empty;
       private string _CurrentStatusRemark = string.Empty;
       private int _SnppID = 0;
       private int _SmppID = 0;
       private int _MailServerID = 0;
       private string _PagerType = string.Empty;
       private string _Division = string.Empty;
       private bool _IsRestrict = false;
       private int _BusinessUnitID = 0;
      

       

		/// <summary>
		/// ID
		/// </summary>
		public int ID
		{
			// ID is the key every by-PK method sends. Insert overwrites it with the returned key,
			// or with -1 on failure.
			set{ _id=value;}
			get{return _id;}
		}
        /// <summary>
        /// CreateUserID
        /// </summary>
        public int CreateUserID
        {
            set { _createuserid = value; }
            get { return _createuserid; }
        }
		/// <summary>
		/// EmployeeId
		/// </summary>
		public string EmployeeId
		{
			set{ _employeeid=value;}
			get{return _employeeid;}
		}
		/// <summary>
		/// LoginName
		/// </summary>
		public string LoginName
		{
			// Used with CompanyID as the lookup key in SelectByLoginNameAndCompanyID and
			// UpdateActiveByLoginName.
			set{ _loginname=value;}
			get{return _loginname;}
		}
		/// <summary>
		/// LoginPassword
		/// </summary>
		public string LoginPassword
		{
			// Sent unchanged to the insert, update and change-password procedures.
			set{ _loginpassword=value;}
			get{return _loginpassword;}
		}
		/// <summary>
		/// FirstName
		/// </summary>
		public string FirstName
		{
			set{ _firstname=value;}
			get{return _firstname;}
		}
		/// <summary>
		/// LastName
		/// </summary>
		public string LastName
		{
			set{ _lastname=value;}
			get{return _lastname;}
		}
		/// <summary>
		/// MiddleInitial
		/// </summary>
		public string MiddleInitial
		{
			set{ _middleinitial=value;}
			get{return _middleinitial;}
		}
		/// <summary>
		/// Title
		/// </summary>
		public string Title
		{
			set{ _title=value;}
			get{return _title;}
		}
		/// <summary>
		/// Pager
		/// </summary>
		public string Pager
		{
			set{ _pager=value;}
			get{return _pager;}
		}
		/// <summary>
		/// CellPhone
		/// </summary>
		public string CellPhone
		{
			set{ _cellphone=value;}
			get{return _cellphone;}
		}
		/// <summary>
		/// EmailAddress
		/// </summary>
		public string EmailAddress
		{
			// Together with FirstName and LastName it forms the lookup in
			// SelectByFirstNameAndLastNameAndEmailAddress.
			set{ _emailaddress=value;}
			get{return _emailaddress;}
		}
		/// <summary>
		/// PhoneOffice
		/// </summary>
		public string PhoneOffice
		{
			set{ _phoneoffice=value;}
			get{return _phoneoffice;}
		}
		/// <summary>
		/// Ext
		/// </summary>
		public string Ext
		{
			set{ _ext=value;}
			get{return _ext;}
		}
		/// <summary>
		/// OfficeAddressLine1
		/// </summary>
		public string OfficeAddressLine1
		{
			set{ _officeaddressline1=value;}
			get{return _officeaddressline1;}
		}
		/// <summary>
		/// OfficeAddressLine2
		/// </summary>
		public string OfficeAddressLine2
		{
			set{ _officeaddressline2=value;}
			get{return _officeaddressline2;}
		}
		/// <summary>
		/// City
		/// </summary>
		public string City
		{
			set{ _city=value;}
			get{return _city;}
		}
		/// <summary>
		/// State
		/// </summary>
		public string State
		{
			set{ _state=value;}
			get{return _state;}
		}
		/// <summary>
		/// Zip
		/// </summary>
		public string Zip
		{
			set{ _zip=value;}
			get{return _zip;}
		}
		/// <summary>
		/// Country
		/// </summary>
		public string Country
		{
			set{ _country=value;}
			get{return _country;}
		}
		/// <summary>
		/// MailStop
		/// </summary>
		public string MailStop
		{
			set{ _mailstop=value;}
			get{return _mailstop;}
		}
		/// <summary>
		/// Notes
		/// </summary>
		public string Notes
		{
			set{ _notes=value;}
			get{return _notes;}
		}
		/// <summary>
		/// Specialty
		/// </summary>
		public string Specialty
		{
			set{ _specialty=value;}
			get{return _specialty;}
		}
		/// <summary>
		/// CurrentStatus
		/// </summary>
        public string CurrentStatus
		{
			set{ _currentstatus=value;}
			get{return _currentstatus;}
		}
		/// <summary>
		/// IsActive
		/// </summary>
		public bool IsActive
		{
			// Sent as a Bit, both in the full parameter list and in UpdateActiveByLoginName.
			set{ _isactive=value;}
			get{return _isactive;}
		}
		/// <summary>
		/// IsDelete
		/// </summary>
		public bool IsDelete
		{
			set{ _isdelete=value;}
			get{return _isdelete;}
		}
		/// <summary>
		/// HomeAddressLine1
		/// </summary>
		public string HomeAddressLine1
		{
			set{ _homeaddressline1=value;}
			get{return _homeaddressline1;}
		}
		/// <summary>
		/// HomeAddressLine2
		/// </summary>
		public string HomeAddressLine2
		{
			set{ _homeaddressline2=value;}
			get{return _homeaddressline2;}
		}
		/// <summary>
		/// PrivateCity
		/// </summary>
		public string PrivateCity
		{
			set{ _privatecity=value;}
			get{return _privatecity;}
		}
		/// <summary>
		/// PrivateState
		/// </summary>
		public string PrivateState
		{
			set{ _privatestate=value;}
			get{return _privatestate;}
		}
		/// <summary>
		/// PrivateZip
		/// </summary>
		public string PrivateZip
		{
			set{ _privatezip=value;}
			get{return _privatezip;}
		}
		/// <summary>
		/// PrivateCountry
		/// </summary>
		public string PrivateCountry
		{
			set{ _privatecountry=value;}
			get{return _privatecountry;}
		}
		/// <summary>
		/// HomePhone1
		/// </summary>
		public string HomePhone1
		{
			set{ _homephone1=value;}
			get{return _homephone1;}
		}
		/// <summary>
		/// HomePhone2
		/// </summary>
		public string HomePhone2
		{
			set{ _homephone2=value;}
			get{return _homephone2;}
		}
		/// <summary>
		/// PrivateEmailAddress
		/// </summary>
		public string PrivateEmailAddress
		{
			set{ _privateemailaddress=value;}
			get{return _privateemailaddress;}
		}
		/// <summary>
		/// CreateDate
		/// </summary>
		public string CreateDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		/// <summary>
		/// UpdateDate
		/// </summary>
		public string UpdateDate
		{
			set{ _updatedate=value;}
			get{return _updatedate;}
		}
		/// <summary>
		/// DeleteDate
		/// </summary>
		public string DeleteDate
		{
			set{ _deletedate=value;}
			get{return _deletedate;}
		}
		/// <summary>
		/// Type
		/// </summary>
		public int Type
		{
			// Can be changed on its own through UpdateTypeByPK, which sends it together with ID.
			set{ _type=value;}
			get{return _type;}
		}
		/// <summary>
		/// CompanyID
		/// </summary>
		public int CompanyID
		{
			// Scopes SelectByCompanyID, SelectNoInGroupByCompanyID and the login-name lookup and
			// update.
			set{ _companyID=value;}
			get{return _companyID;}
		}
		/// <summary>
		/// Message Password
		/// </summary>
		public string MessagePassword
		{
			set{ _messagePassword=value;}
			get{return _messagePassword;}
		}
		/// <summary>
		/// CurrentStatus Reason
		/// </summary>
		public string CurrentStatusOfReason
		{
			set{ _CurrentStatusOfReason=value;}
			get{return _CurrentStatusOfReason;}
		}
		/// <summary>
		/// Department
		/// </summary>
		public string Department
		{
			set{ _Department=value;}
			get{return _Department;}
		}
		/// <summary>
		/// CurrentLocation
		/// </summary>
		public string CurrentLocation
		{
			set{ _CurrentLocation=value;}
			get{return _CurrentLocation;}
		}
		/// <summary>
		/// CurrentStatus Remark
		/// </summary>
		public string CurrentStatusRemark
		{
			set{ _CurrentStatusRemark=value;}
			get{return _CurrentStatusRemark;}
		}
		/// <summary>
		/// SnppID
		/// </summary>
		public int SnppID
		{
			set{ _SnppID=value;}
			get{return _SnppID;}
		}
		/// <summary>
		/// SmppID
		/// </summary>
		public int SmppID
		{
			set{ _SmppID=value;}
			get{return _SmppID;}
		}
		/// <summary>
		/// MailServerID
		/// </summary>
		public int MailServerID
		{
			set{ _MailServerID=value;}
			get{return _MailServerID;}
		}
		/// <summary>
		/// Division
		/// </summary>
		public string Division
		{
			set{ _Division=value;}
			get{return _Division;}
		}
		/// <summary>
		/// PagerType
		/// </summary>
		public string PagerType
		{
			set{ _PagerType=value;}
			get{return _PagerType;}
		}
		/// <summary>
		/// IsRestrict
		/// </summary>
		public bool IsRestrict
		{
			set{ _IsRestrict=value;}
			get{return _IsRestrict;}
		}
		/// <summary>
		/// BusinessUnitID
		/// </summary>
		public int BusinessUnitID
		{
			set{ _BusinessUnitID=value;}
			get{return _BusinessUnitID;}
		}
  #endregion property

  #region function
        /// <summary> 
        /// GetParameter
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] GetParameter()
        {
            // The array order is part of the contract: the assignments below fill it by position,
            // and BaseData.Update makes element 0 InputOutput, so @ID must stay first. A new
            // column needs both a parameter here and a matching index assignment; a 52nd entry,
            // for example, needs paras[51].Value. The NVarChar entries have no explicit size, so
            // SqlClient takes the size from each assigned string.
            SqlParameter[	] paras = 
              {
                   new SqlParameter("@ID", SqlDbType.Int),
                   new SqlParameter("@CreateUserID", SqlDbType.Int),
                   new SqlParameter("@EmployeeId", SqlDbType.NVarChar),
                   new SqlParameter("@LoginName", SqlDbType.NVarChar),
                   new SqlParameter("@LoginPassword", SqlDbType.NVarChar),
                   new SqlParameter("@FirstName", SqlDbType.NVarChar),
                   new SqlParameter("@LastName", SqlDbType.NVarChar),
                   new SqlParameter("@MiddleInitial", SqlDbType.NVarChar),
                   new SqlParameter("@Title", SqlDbType.NVarChar),
                   new SqlParameter("@Pager", SqlDbType.NVarChar),
                   new SqlParameter("@CellPhone", SqlDbType.NVarChar),
                   new SqlParameter("@EmailAddress", SqlDbType.NVarChar),
                   new SqlParameter("@PhoneOffice", SqlDbType.NVarChar),
                   new SqlParameter("@Ext", SqlDbType.NVarChar),
                   new SqlParameter("@OfficeAddressLine1", SqlDbType.NVarChar),
                   new SqlParameter("@OfficeAddressLine2", SqlDbType.NVarChar),
                   new SqlParameter("@City", SqlDbType.NVarChar),
                   new SqlParameter("@State", SqlDbType.NVarChar),
                   new SqlParameter("@Zip", SqlDbType.NVarChar),
                   new SqlParameter("@Country", SqlDbType.NVarChar),
                   new SqlParameter("@MailStop", SqlDbType.NVarChar),
                   new SqlParameter("@Notes", SqlDbType.NVarChar),
                   new SqlParameter("@Specialty", SqlDbType.NVarChar),
                   new SqlParameter("@CurrentStatus", SqlDbType.NVarChar),
                   new SqlParameter("@IsActive", SqlDbType.Bit),
                   new SqlParameter("@IsDelete", SqlDbType.Bit),
                   new SqlParameter("@HomeAddressLine1", SqlDbType.NVarChar),
                   new SqlParameter("@HomeAddressLine2", SqlDbType.NVarChar),
                   new SqlParameter("@PrivateCity", SqlDbType.NVarChar),
                   new SqlParameter("@PrivateState", SqlDbType.NVarChar),
                   new SqlParameter("@PrivateZip", SqlDbType.NVarChar),
                   new SqlParameter("@PrivateCountry", SqlDbType.NVarChar),
                   new SqlParameter("@HomePhone1", SqlDbType.NVarChar),
                   new SqlParameter("@HomePhone2", SqlDbType.NVarChar),
                   new SqlParameter("@PrivateEmailAddress", SqlDbType.NVarChar),
                   new SqlParameter("@CreateDate", SqlDbType.NVarChar),
                   new SqlParameter("@UpdateDate", SqlDbType.NVarChar),
                   new SqlParameter("@DeleteDate", SqlDbType.NVarChar),
                   new SqlParameter("@Type", SqlDbType.Int),
                   new SqlParameter("@CompanyID", SqlDbType.Int),
                   new SqlParameter("@MessagePassword", SqlDbType.NVarChar),
                   new SqlParameter("@CurrentStatusOfReason", SqlDbType.NVarChar),
                   new SqlParameter("@Department", SqlDbType.NVarChar),
                   new SqlParameter("@CurrentLocation", SqlDbType.NVarChar),
                   new SqlParameter("@CurrentStatusRemark", SqlDbType.NVarChar),
                   new SqlParameter("@SnppID", SqlDbType.Int),
                   new SqlParameter("@SmppID", SqlDbType.Int),
                   new SqlParameter("@MailServerID", SqlDbType.Int),
                   new SqlParameter("@PagerType", SqlDbType.NVarChar),
                   new SqlParameter("@Division", SqlDbType.NVarChar),
                   new SqlParameter("@BusinessUnitID", SqlDbType.Int)			 
             };
            // ID goes in as the key. After Update runs, BaseData reads whatever the procedure
            // writes back here as a status and treats a negative value as failure.
            paras[0].Value = ID;               
            paras[1].Value = CreateUserID;             
            paras[2].Value = EmployeeId;               
            paras[3].Value = LoginName;               
            paras[4].Value = LoginPassword;               
            paras[5].Value = FirstName;               
            paras[6].Value = LastName;               
            paras[7].Value = MiddleInitial;               
            paras[8].Value = Title;               
            paras[9].Value = Pager;               
            paras[10].Value = CellPhone;               
            paras[11].Value = EmailAddress;               
            paras[12].Value = PhoneOffice;               
            paras[13].Value = Ext;               
            paras[14].Value = OfficeAddressLine1;               
            paras[15].Value = OfficeAddressLine2;               
            paras[16].Value = City;               
            paras[17].Value = State;               
            paras[18].Value = Zip;               
            paras[19].Value = Country;               
            paras[20].Value = MailStop;               
            paras[21].Value = Notes;               
            paras[22].Value = Specialty;               
            paras[23].Value = CurrentStatus;               
            // The two bool properties fill the Bit parameters at positions 24 and 25.
            paras[24].Value = IsActive;               
            paras[25].Value = IsDelete;               
            paras[26].Value = HomeAddressLine1;               
            paras[27].Value = HomeAddressLine2;               
            paras[28].Value = PrivateCity;               
            paras[29].Value = PrivateState;               
            paras[30].Value = PrivateZip;               
            paras[31].Value = PrivateCountry;               
            paras[32].Value = HomePhone1;               
            paras[33].Value = HomePhone2;               
            paras[34].Value = PrivateEmailAddress;               
            // Date strings go in as text. An unset date is sent as an empty string, not NULL.
            paras[35].Value = CreateDate;               
            paras[36].Value = UpdateDate;               
            paras[37].Value = DeleteDate;               
            paras[38].Value = Type;               
            paras[39].Value = CompanyID;               
            paras[40].Value = MessagePassword;               
            paras[41].Value = CurrentStatusOfReason;               
            paras[42].Value = Department;               
            paras[43].Value = CurrentLocation;               
            paras[44].Value = CurrentStatusRemark;               
            paras[45].Value = SnppID;               
            paras[46].Value = SmppID;               
            paras[47].Value = MailServerID;               
            paras[48].Value = PagerType;               
            paras[49].Value = Division;               
            // BusinessUnitID fills the last slot, so the list has 51 parameters, indexed 0 to 50.
            paras[50].Value = BusinessUnitID;
        
               // A new array is built on each call, so the InputOutput direction set by Update
               // does not carry over to the next call.
               return paras;
        }

      public DataSet SelectAll()
      {
          string storedProcedure = "SP_Sys_Users_SelectAll";
          
          // No extra arguments are given, so BaseData sends an empty parameter list. The result is
          // null if the query throws.
          return this.SelectByParameter(storedProcedure);
      } 
  
      public DataSet SelectByPK()
      {
          // Reads the current ID, so set ID before calling. The result is a DataSet; this object's
          // properties are not filled from it.
          string storedProcedure = "SP_Sys_Users_SelectByPK";
          SqlParameter[] paras = 
          {
                   new SqlParameter("@ID", this.ID),
             
          };
          return this.SelectByParameter(storedProcedure,paras);

      }
      
      public DataSet SelectByCompanyID()
      {
          // Reads the current CompanyID, so set it first. A thrown query gives null rather than an
          // empty DataSet.
          string storedProcedure = "SP_Sys_Users_SelectByCompanyID";
          SqlParameter[] paras = 
          {
                   new SqlParameter("@CompanyID", this.CompanyID),
             
          };
          return this.SelectByParameter(storedProcedure,paras);

      }

      public DataSet SelectNoInGroupByCompanyID()
      {
          // Takes the same CompanyID key as SelectByCompanyID but calls a separate procedure.
          string storedProcedure = "SP_Sys_Users_SelectNoInGroupByCompanyID";
          SqlParameter[] paras = 
          {
                   new SqlParameter("@CompanyID", this.CompanyID),
             
          };
          return this.SelectByParameter(storedProcedure, paras);

      }

      public DataSet SelectByIDs(string IDs)
      {
          // IDs is passed as one string parameter in whatever format SP_Sys_Users_SelectByIDs
          // expects. This method does no splitting or checking.
          string storedProcedure = "SP_Sys_Users_SelectByIDs";
          SqlParameter[] paras = 
          {
                   new SqlParameter("@IDs", IDs),
             
          };
          return this.SelectByParameter(storedProcedure, paras);

      }

      public DataSet SelectByFirstNameAndLastNameAndEmailAddress()
      {
          // All three values come from the instance, and unset ones are sent as empty strings, not
          // NULL.
          string storedProcedure = "SP_Sys_Users_SelectByFirstNameAndLastNameAndEmailAddress";
          SqlParameter[] paras = 
          {
                   new SqlParameter("@FirstName", FirstName),
                   new SqlParameter("@LastName", LastName),
                   new SqlParameter("@EmailAddress", EmailAddress),
             
          };
          return this.SelectByParameter(storedProcedure, paras);

      }
      public DataSet SelectByLoginNameAndCompanyID()
      {
          // Needs LoginName and CompanyID set on the instance. The SqlParameter type of each is
          // inferred from the value, a string and an int.
          string storedProcedure = "SP_Sys_Users_SelectByLoginNameAndCompanyID";
          SqlParameter[] paras = 
          {
                   new SqlParameter("@LoginName", LoginName),
                    new SqlParameter("@CompanyID", CompanyID)
             
          };
          return this.SelectByParameter(storedProcedure, paras);

      }
      public bool DeleteByPK(IDbTransaction tran = null)
      {
          // A transaction lets the delete join other work; with null it runs on a new connection.
          // The result is true whenever the procedure runs without an exception, even if no row
          // had this ID.
          string storedProcedure = "SP_Sys_Users_DeleteByPK";
          SqlParameter[] paras = 
          {
                   new SqlParameter("@ID", this.ID),
             
          };
          return DeleteByParameter(tran, storedProcedure, paras);

      }
      public int Insert(IDbTransaction tran = null)
      {
          string storedProcedure = "SP_Sys_Users_Insert";
          
          // ID takes base.Insert's result: the procedure's scalar as an int, or -1 if the call
          // threw. Check it before using the object as a saved row.
          this.ID = base.Insert(tran, storedProcedure);
          return ID;

      }
      public bool Update(IDbTransaction tran = null)
      {
          // Sends the full record from GetParameter. BaseData makes @ID InputOutput and returns
          // false if the procedure writes a negative number back, even when no exception occurred.
          string storedProcedure = "SP_Sys_Users_Update";
          return base.Update(tran, storedProcedure);
      }

      public bool UpdateActiveByLoginName(IDbTransaction tran = null)
      {
          // Only LoginName, IsActive and CompanyID are sent; other properties are ignored. The
          // result is true whenever no exception is raised.
          string storedProcedure = "SP_Sys_Users_UpdateActiveByLoginName";
          SqlParameter[] paras = 
          {
                   new SqlParameter("@LoginName", LoginName),
                   new SqlParameter("@IsActive", IsActive),
                    new SqlParameter("@CompanyID", CompanyID),
             
          };
          return this.Execute(tran, storedProcedure, paras);
      }
      public bool UpdateTypeByPK(IDbTransaction tran = null)
      {
          // Only Type and ID are sent, so ID must be set along with the new Type.
          string storedProcedure = "SP_Sys_Users_UpdateTypeByPK";
          SqlParameter[] paras = 
          {
                   new SqlParameter("@Type", Type),
                   new SqlParameter("@ID", ID)
             
          };
          return this.Execute(tran, storedProcedure, paras);
      }

      public bool ChangePassword(IDbTransaction tran = null)
      {
          // Only ID and the current LoginPassword are sent. These parameters have no SqlDbType, so
          // SqlClient infers their types from the values.
          string storedProcedure = "SP_Sys_Users_ChangePassword";
          SqlParameter[] paras = 
          {
                   new SqlParameter("@ID", ID),
                   new SqlParameter("@LoginPassword", this.LoginPassword),
             
          };
          return this.Execute(tran, storedProcedure, paras);
      }

  #endregion function
	}
}
