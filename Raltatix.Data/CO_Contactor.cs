/*
 * Wraps a contactor model for stored-procedure calls through BaseData. The constructor stores the
 * model. GetParameter maps the model's public properties to parameters by reflection. Insert and
 * Update pass only a procedure name and rely on that override, and Insert writes the returned key
 * into ContactorID. The delete and select methods build a single parameter from their argument and
 * never touch the model, so they run even when the model is null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Raltatix.Model;

namespace Raltatix.Data
{
    public class CO_Contactor : BaseData
    {
        /// <summary>
        /// The constructor accepts null. GetParameter then returns null, and Insert throws on the
        /// ContactorID assignment.
        /// </summary>
        private CO_ContactorModel model;
        public CO_Contactor(CO_ContactorModel model)
        {
            this.model = model;
        }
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
                // Slots are filled in the order reflection returns the properties, one parameter
                // for each property.
                parameter = new SqlParameter[properties.Length];

                for (int j = 0; j < properties.Length; ++j)
                {
                    String str = properties[j].Name;
                    Object val = properties[j].GetValue(model, null);
                    if (val is DateTime)
                    {
                        // Only the two extreme DateTime values are replaced by null, and any other
                        // date passes through unchanged. For example, a DateTime property that was
                        // never assigned holds MinValue and is therefore sent as null.
                        if (val.Equals(DateTime.MinValue) || val.Equals(DateTime.MaxValue))
                        {
                            val = null;
                        }
                    }

                    // The parameter name mirrors the property name, so renaming a model property
                    // changes the parameter the procedure receives.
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
            string strProName = "SP_COContactor_Insert";
            // The new key is stored on the model before it is returned, so the caller's object
            // carries the inserted row's ID.
            model.ContactorID = Insert(strProName);
            return model.ContactorID;
        }
        #endregion

        #region update method
        /// <summary>
        /// Update
        /// </summary>
        public bool Update()
        {
            string strProName = "SP_COContactor_Update";
            return Update(strProName);
        }
        #endregion
        /// <summary>
        /// Delete by id
        /// </summary>
        public bool DeleteByPK(int ContactorID)
        {
            string strProName = "SP_COContactor_DeleteByPK";
            // Only the argument is sent, not the model's ContactorID.
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ContactorID", ContactorID) };
            return DeleteByParameter(strProName, parameter);

        }
        #region select method
        /// <summary>
        /// Select all the record
        /// </summary>
        public DataSet SelectAll()
        {
            string strProName = "SP_COContactor_SelectAll";
            return this.SelectByParameter(strProName, new object[] { });
        }
        /// <summary>
        /// Select by id
        /// </summary>
        public DataSet SelectByPK(int ContactorID)
        {
            string strProName = "SP_COContactor_SelectByPK";
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ContactorID", ContactorID) };
            return this.SelectByParameter(strProName, parameter);

        }
        /// <summary>
        /// Select by contactor type id
        /// </summary>
        public DataSet SelectByContactorType(int ContactorTypeID)
        {
            string strProName = "SP_COContactor_SelectByContactorTypeID";
            // Filters by the contactor type given as the argument; the model is not consulted.
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ContactorTypeID", ContactorTypeID) };
            return this.SelectByParameter(strProName, parameter);
        }
        #endregion
    }
}
