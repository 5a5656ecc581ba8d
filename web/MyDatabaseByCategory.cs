/*
 * Counts database detail records per category for one system user and returns each category with
 * its count as an instance of this class. GetData runs one grouped query through the service
 * layer, turns the result into a view, and copies each row into a new item.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Raltatix.Model;
using Raltatix.Service;
using Raltatix.Tool;

namespace Raltatix.Web
{
    public class MyDatabaseByCategory
    {
        private int _number;

        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }

        private string _DatabaseCategory;

        public string DatabaseCategory
        {
            get { return _DatabaseCategory; }
            set { _DatabaseCategory = value; }
        }

        /// <summary>
        /// 获取数据并返回泛性集合
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<MyDatabaseByCategory> GetData(int userID)
        {
            List<MyDatabaseByCategory> _array = new List<MyDatabaseByCategory>();
            Service.Service _get = new Service.Service();

            // Joins each detail row to the contact named by its ITOwnerID and keeps only contacts
            // linked to the given user. Grouping gives one row per category, so three detail rows
            // in one category yield a single item with Number 3.
            string text = string.Format(@"
select detail.DatabaseCategory,count(1) as Number from [DB_DatabaseDetail] detail, CL_ContactList con 
where detail.ITOwnerID = con.ContactID and con.SystemUserID = {0} Group by DatabaseCategory
", userID);

            DataView dv = Format.GetFromDataSet(_get.SelectByText(text));
            if (dv != null)
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    MyDatabaseByCategory clm = new MyDatabaseByCategory();
                    clm.Number = Format.GetIntByObject(dv[i]["Number"]);
                    clm.DatabaseCategory = Format.GetStringByObject(dv[i]["DatabaseCategory"]);
                    _array.Add(clm);
                }
            }
            return _array;
        }
    }
}
