/*
 * Wraps a documentation model for insertion through BaseData. GetParameter turns each public
 * property of the model into a parameter named after it. Insert calls the insert procedure with
 * only a name, stores the returned key in DocumentationID and returns it. Insert is the only
 * database operation offered here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Raltatix.Model;

namespace Raltatix.Data
{
    public class CO_Documentations : BaseData
    {
        private CO_DocumentationsModel model;

        #region constructor method

        public CO_Documentations(CO_DocumentationsModel model)
        {
            this.model = model;
        }

        #endregion

        /// <summary>
        /// parameter initialization method
        /// </summary>
        protected override SqlParameter[] GetParameter()
        {
            SqlParameter[] parameter = null;
            if (model != null)
            {
                Type type = model.GetType();
                PropertyInfo[] properties = type.GetProperties();
                parameter = new SqlParameter[properties.Length];

                for (int j = 0; j < properties.Length; ++j)
                {
                    String str = properties[j].Name;
                    // Values are read as object, so DateTime properties are tested after boxing.
                    // MinValue and MaxValue become null, and other values are sent as they are.
                    Object val = properties[j].GetValue(model, null);
                    if (val is DateTime)
                    {
                        if (val.Equals(DateTime.MinValue) || val.Equals(DateTime.MaxValue))
                        {
                            val = null;
                        }
                    }

                    parameter[j] = new SqlParameter(string.Format("@{0}", str), val);
                }
            }
            return parameter;
        }

        #region insert method
        /// <summary>
        /// Insert
        /// </summary>
        public int Insert()
        {
            string strProName = "UP_CO_Documentations_Insert";
            // Requires a non-null model. The key is written back so the caller's model holds it.
            model.DocumentationID = Insert(strProName);

            return model.DocumentationID;

        }
        #endregion
    }
}
