/*
 * Wraps one product-key model for stored-procedure calls through BaseData. The constructor stores
 * the model, which is the only state. GetParameter turns the model's public properties into SQL
 * parameters by reflection. Insert and Update pass only a procedure name, so this class exposes
 * the model's values to BaseData solely through that override, and Insert copies the returned key
 * back onto the model. The select and delete methods ignore the model and build one parameter from
 * their argument.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Raltatix.Model;

namespace Raltatix.Data
{
    public class COProductKeys : BaseData
    {
        /// <summary>
        /// Insert dereferences this field directly, so building the class with null makes Insert
        /// throw a NullReferenceException. GetParameter checks for null.
        /// </summary>
        private CO_ProductKeysModel model;

        #region constructor method

        public COProductKeys(CO_ProductKeysModel model)
        {
            this.model = model;
        }

        #endregion

        /// <summary>
        /// parameter initialization method
        /// </summary>
        protected override SqlParameter[] GetParameter()
        {
            // Stays null when there is no model, so the caller gets null rather than an empty
            // array.
            SqlParameter[] parameter = null;
            if (model != null)
            {
                Type type = model.GetType();
                PropertyInfo[] properties = type.GetProperties();
                // The array has one slot per public property, so a model with no public properties
                // yields an empty array.
                parameter = new SqlParameter[properties.Length];

                for (int j = 0; j < properties.Length; ++j)
                {
                    String str = properties[j].Name;
                    Object val = properties[j].GetValue(model, null);
                    if (val is DateTime)
                    {
                        // A DateTime property left at its default equals DateTime.MinValue, so
                        // unset dates, and MaxValue, are sent as a null value rather than as a
                        // real date.
                        if (val.Equals(DateTime.MinValue) || val.Equals(DateTime.MaxValue))
                        {
                            val = null;
                        }
                    }

                    // Each name is "@" plus the property name, for example ProductID becomes
                    // "@ProductID", so the procedure's parameter names must match the model's
                    // property names. No SqlDbType is given, so the type is inferred from the
                    // value.
                    parameter[j] = new SqlParameter(string.Format("@{0}", str), val);
                }
            }
            return parameter;
        }

        #region select method
        /// <summary>
        /// Select all the record
        /// </summary>
        public DataSet SelectAll()
        {
            string strProName = "SP_COProductKeys_SelectAll";
            // An empty argument array is passed here, unlike the other selects, which pass a typed
            // SqlParameter array.
            return this.SelectByParameter(strProName, new object[] { });
        }
        /// <summary>
        /// Select by product id
        /// </summary>
        public DataSet SelectByProductID(int productID)
        {
            string strProName = "SP_COProductKeys_SelectByProductID";
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ProductID", productID) };
            return this.SelectByParameter(strProName, parameter);
        }
        /// <summary>
        /// Select by id
        /// </summary>
        public DataSet SelectByPK(int productKeyID)
        {
            string strProName = "SP_COProductKeys_SelectPK";
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ProductKeyID", productKeyID) };
            return this.SelectByParameter(strProName, parameter);
        }
        
        /// <summary>
        /// Delete by id
        /// </summary>
        public bool DeleteByPK(int productKeyID)
        {
            string strProName = "SP_COProductKeys_Delete";
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ProductKeyID", productKeyID) };
            return DeleteByParameter(strProName, parameter);
        }

        /// <summary>
        /// Delete by product id
        /// </summary>
        public bool DeletedByProductID(int productID)
        {
            string strProName = "SP_COProductKeys_DeleteByProductID";
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ProductID", productID) };
            return DeleteByParameter(strProName, parameter);
        }
        #endregion

        #region insert method
        /// <summary>
        /// Insert
        /// </summary>
        public int Insert()
        {
            string strProName = "SP_COProductKeys_Insert";
            // The key returned by the base Insert is written onto the model's ProductKeyID and
            // also returned, so the caller's model object holds the new key afterwards.
            model.ProductKeyID = Insert(strProName);

            return model.ProductKeyID;

        }
        #endregion

        #region update method
        /// <summary>
        /// Update
        /// </summary>
        public bool Update()
        {
            string strProName = "SP_COProductKeys_Update";
            // Unlike DeleteByPK, no key is passed here, so the model, including its ProductKeyID,
            // must already be filled in because its properties are all this class contributes.
            return Update(strProName);
        }
        #endregion
    }
}
