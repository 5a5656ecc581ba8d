/*
 * Counts how many database detail rows name the contact linked to a given system user as primary,
 * secondary or tertiary DBA. GetData runs the three role queries one after another and stores each
 * row count in one instance, so its list always holds exactly one item. Each query method can also
 * be called on its own to get the full matching rows as a view.
 */
using System.Collections.Generic;
using System.Data;

namespace Raltatix.Web
{
    public class MyDatabaseByRole
    {
        public MyDatabaseByRole()
        {
            
        }
        public int PrimaryDBA
        {
            set { _PrimaryDBA = value; }
            get { return _PrimaryDBA; }
        }
        public int SecondaryDBA
        {
            set { _SecondaryDBA = value; }
            get { return _SecondaryDBA; }
        }
        public int TertiaryDBA
        {
            set { _TertiaryDBA = value; }
            get { return _TertiaryDBA; }
        }
        /// <summary>
        /// A null view from any query leaves that count at its default of 0. For example, 2 primary
        /// rows, no secondary view and 1 tertiary row give counts of 2, 0 and 1.
        /// </summary>
        public List<MyDatabaseByRole> GetData(int userID)
        {
            List<MyDatabaseByRole> listData = new List<MyDatabaseByRole>();

            MyDatabaseByRole myDatabaseByRole = new MyDatabaseByRole();

            DataView dv = GetPrimaryDBA(userID);
            if (dv != null) { myDatabaseByRole.PrimaryDBA = dv.Count; }

            dv = GetSecondaryDBA(userID);
            if (dv != null) { myDatabaseByRole.SecondaryDBA = dv.Count; }

            dv = GetTertiaryDBA(userID);
            if (dv != null) { myDatabaseByRole.TertiaryDBA = dv.Count; }

            listData.Add(myDatabaseByRole);
            return listData;
        }

        /// <summary>
        /// The three query methods differ only in which DBA column is joined to the contact. Each
        /// one creates a new service instance per call.
        /// </summary>
        public DataView GetPrimaryDBA(int userID)
        {
            Raltatix.Service.Service svc = new Raltatix.Service.Service();

            string strText = string.Format(@"
select detail.* from [DB_DatabaseDetail] detail, CL_ContactList con 
where detail.PrimaryDBAID = con.ContactID and con.SystemUserID = {0} 
", userID);

            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByText(strText));

            return dv;
        }
        public DataView GetSecondaryDBA(int userID)
        {
            Raltatix.Service.Service svc = new Raltatix.Service.Service();

            string strText = string.Format(@"
select detail.* from [DB_DatabaseDetail] detail, CL_ContactList con 
where detail.SecondaryDBAID = con.ContactID and con.SystemUserID = {0} 
", userID);

            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByText(strText));

            return dv;
        }
        public DataView GetTertiaryDBA(int userID)
        {
            Raltatix.Service.Service svc = new Raltatix.Service.Service();

            string strText = string.Format(@"
select detail.* from [DB_DatabaseDetail] detail, CL_ContactList con 
where detail.TertiaryDBAID = con.ContactID and con.SystemUserID = {0} 
", userID);

            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByText(strText));

            return dv;
        }
        private int _PrimaryDBA;
        private int _SecondaryDBA;
        private int _TertiaryDBA;
    }
}
