/*
 * Handles state records through BaseData with procedures prefixed UP_CO_State. The constructor
 * stores the model. GetParameter reflects the model's public properties into parameters, and
 * Insert and Update pass only a procedure name. Insert writes the returned key into the model's
 * ID. SelectByCountryID, SelectByPK and DeleteByPK ignore the model and build a single @CountryID
 * or @ID parameter from their argument.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Raltatix.Model;

namespace Raltatix.Data
{
    public class CO_State : BaseData
    {
        private CO_StateModel model;

        #region constructor method

        public CO_State(CO_StateModel model)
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
                    // GetValue is called with no index arguments, so an indexed property on the
                    // model would throw here.
                    Object val = properties[j].GetValue(model, null);
                    if (val is DateTime)
                    {
                        // MinValue and MaxValue are replaced by null, and any other DateTime is
                        // sent unchanged.
                        if (val.Equals(DateTime.MinValue) || val.Equals(DateTime.MaxValue))
                        {
                            val = null;
                        }
                    }

                    // The key property ID goes out as "@ID", the same name SelectByPK and
                    // DeleteByPK set explicitly.
                    parameter[j] = new SqlParameter(string.Format("@{0}", str), val);
                }
            }
            return parameter;
        }

        #region select method
        /// <summary>
        /// Select by country id
        /// </summary>
        public DataSet SelectByCountryID(int countryID)
        {
            string strProName = "UP_CO_State_SelectByCountryID";
            // Filters only by the country argument, and the model is not used.
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@CountryID", countryID) };
            return SelectByParameter(strProName, parameter);
        }
        /// <summary>
        /// Select by id
        /// </summary>
        public DataSet SelectByPK(int id)
        {
            string strProName = "UP_CO_State_SelectByPK";
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ID", id) };
            return SelectByParameter(strProName, parameter);
        }
        /// <summary>
        /// Delete by id
        /// </summary>
        public bool DeleteByPK(int id)
        {
            string strProName = "UP_CO_State_DeleteByPK";
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ID", id) };
            return DeleteByParameter(strProName, parameter);
        }
        #endregion

        #region insert method
        /// <summary>
        /// Insert
        /// </summary>
        public int Insert()
        {
            string strProName = "UP_CO_State_Insert";
            // Needs a non-null model. The returned key overwrites model.ID so the caller's object
            // holds it.
            model.ID = Insert(strProName);

            return model.ID;

        }
        #endregion

        #region update method
        /// <summary>
        /// Update
        /// </summary>
        public bool Update()
        {
            string strProName = "UP_CO_State_Update";
            // No key argument is given, so model.ID must already identify the row.
            return Update(strProName);
        }
        #endregion
    }
}
