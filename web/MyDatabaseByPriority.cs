/*
 * Counts the database detail rows whose IT owner is the contact linked to a given system user,
 * grouped by priority. GetData returns one instance per priority group, holding that group's
 * Priority text and its row count. The class is both the result row and the runner of the query.
 */
using System.Collections.Generic;
using System.Data;

namespace Raltatix.Web
{
    public class MyDatabaseByPriority
    {
        public MyDatabaseByPriority()
        {
            
        }
        public int Number
        {
            set { _number = value; }
            get { return _number; }
        }
        public string  Priority
        {
            set { _Priority = value; }
            get { return _Priority; }
        }
        /// <summary>
        /// Returns an empty list, not null, when the query gives no view. Otherwise it adds one
        /// item per grouped row, so rows "High, 3" and "Low, 1" give two items with Number 3 and 1.
        /// </summary>
        public List<MyDatabaseByPriority> GetData(int userID)
        {
            List<MyDatabaseByPriority> listData = new List<MyDatabaseByPriority>();

            Raltatix.Service.Service svc = new Raltatix.Service.Service();

            string strText = string.Format(@"
select detail.Priority,count(1) as Number from [DB_DatabaseDetail] detail, CL_ContactList con 
where detail.ITOwnerID = con.ContactID and con.SystemUserID = {0} Group by Priority
", userID);

            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByText(strText));
            if (dv != null)
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    MyDatabaseByPriority myDatabaseByPriority = new MyDatabaseByPriority();
                    myDatabaseByPriority.Number = Raltatix.Tool.Format.GetIntByObject(dv[i]["Number"]);
                    myDatabaseByPriority.Priority = Raltatix.Tool.Format.GetStringByObject(dv[i]["Priority"]);

                    listData.Add(myDatabaseByPriority);
                }
            }

            return listData;
        }
        private int _number;
        private string _Priority;
    }
}
