/*
 * Handles service-type rows through BaseData. The constructor keeps the model. GetParameter
 * reflects the model into parameters, Insert and Update rely on that override, and Insert copies
 * the returned key into ServiceTypeID. SelectAll, SelectByPK and DeleteByPK do not touch the model
 * and build their parameters from arguments.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Raltatix.Model;

namespace Raltatix.Data
{
    public class CO_ServiceTypes : BaseData
    {
        /// <summary>
        /// The only state. Insert and GetParameter read it, so it must be non-null for an insert.
        /// </summary>
        private CO_ServiceTypesModel model;

        #region constructor method

        public CO_ServiceTypes(CO_ServiceTypesModel model)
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
                // For example, a model with three public properties yields a three-element array,
                // each element named "@" plus its property.
                parameter = new SqlParameter[properties.Length];

                for (int j = 0; j < properties.Length; ++j)
                {
                    String str = properties[j].Name;
                    Object val = properties[j].GetValue(model, null);
                    if (val is DateTime)
                    {
                        // A nullable DateTime property boxes to a plain DateTime when it has a
                        // value, so it is checked here too. When it is empty it is already null
                        // and needs no change.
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

        #region select method
        /// <summary>
        /// Select all the record
        /// </summary>
        public DataSet SelectAll()
        {
            string strProName = "SP_COServiceTypes_SelectAll";
            return this.SelectByParameter(strProName, new object[] { });
        }
        /// <summary>
        /// Select by id
        /// </summary>
        public DataSet SelectByPK(int serviceTypeID)
        {
            string strProName = "SP_COServiceTypes_SelectByPK";
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ServiceTypeID", serviceTypeID) };
            return this.SelectByParameter(strProName, parameter);
        }
        
        /// <summary>
        /// Delete by id
        /// </summary>
        public bool DeleteByPK(int serviceTypeID)
        {
            string strProName = "SP_COServiceTypes_Delete";
            // Keys only on the argument, not on the model's ServiceTypeID.
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ServiceTypeID", serviceTypeID) };
            return DeleteByParameter(strProName, parameter);
        }
        #endregion

        #region insert method
        /// <summary>
        /// Insert
        /// </summary>
        public int Insert()
        {
            string strProName = "SP_COServiceTypes_Insert";
            // The returned key replaces the model's ServiceTypeID and is also returned, so the
            // caller's model reflects the new row.
            model.ServiceTypeID = Insert(strProName);

            return model.ServiceTypeID;

        }
        #endregion

        #region update method
        /// <summary>
        /// Update
        /// </summary>
        public bool Update()
        {
            string strProName = "SP_COServiceTypes_Update";
            // Takes no key argument, so the model's ServiceTypeID must be set beforehand, because
            // the model's properties are all this class contributes.
            return Update(strProName);
        }
        #endregion
    }
}
