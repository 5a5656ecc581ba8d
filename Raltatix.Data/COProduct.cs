/*
 * Product records are handled around a CO_ProductsModel passed to the constructor. GetParameter
 * reflects over the model's public properties to build @-named parameters, and sends the DateTime
 * extremes as null. Insert and Update give only a procedure name to BaseData. The delete and
 * select methods take a product or vendor ID and build their own single parameter, so they work
 * even when the model is null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Raltatix.Model;
using Raltatix.Data;

namespace Raltatix.Data
{
    public class COProduct : BaseData
    {
        private CO_ProductsModel model=null;
        public COProduct(CO_ProductsModel model)
        {
            this.model = model;
        }
        /// <summary>
        /// Returns null for a null model. Otherwise it returns one parameter per public property,
        /// so property names must match the procedure's parameter names.
        /// </summary>
        protected override SqlParameter[] GetParameter()
        {
            SqlParameter[] param=null;
            if(model!=null){
                Type type = model.GetType();
                System.Reflection.PropertyInfo[] propArr = type.GetProperties();
                param = new SqlParameter[propArr.Length];
                for (int i = 0; i < propArr.Length; i++)
                {
                    string name = propArr[i].Name;
                    Object value = propArr[i].GetValue(model, null);
                    if (value is DateTime)
                    {
                        // DateTime.MinValue, the value of an unset DateTime, or MaxValue becomes
                        // null. Any other value is used as is.
                        if(value.Equals(System.DateTime.MinValue) || value.Equals(System.DateTime.MaxValue)){
                            value=null;
                        }
                    }
                    param[i] = new SqlParameter(String.Format("@{0}", name), value);
                }
            }
            return param;
        }

        public int Insert()
        {
            string proName = "SP_COProducts_Insert";
            // The base Insert result is stored as ProductID and then returned, so this needs a
            // non-null model.
            model.ProductID=this.Insert(proName);
            return model.ProductID;
        }
        
        public bool Update()
        {
			string proName = "SP_COProducts_Update";
            return this.Update(proName);
        }

        public bool DeleteByPK(int productID)
        {
			string proName = "SP_COProducts_DeleteByPK";
			SqlParameter[] param = new SqlParameter[] { 
				new SqlParameter("@ProductID",productID)
			};
			return this.DeleteByParameter(proName, param);
        }
                
   		public System.Data.DataSet SelectAll()
        {
            string proName = "SP_COProducts_SelectAll";
            return this.SelectByParameter(proName);
        }  
   		public System.Data.DataSet SelectByPK(int productID)
        {
            string proName = "SP_COProducts_SelectByProductID";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@ProductID",productID)
            };
            return this.SelectByParameter(proName, param);
        }
  
   		/// <summary>
   		/// Filters on the vendor key instead of the product key, following the same model-free
   		/// pattern as SelectByPK.
   		/// </summary>
   		public System.Data.DataSet SelectByVendorID(int vendorID)
        {
            string proName = "SP_COProducts_SelectByVendorID";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@VendorID",vendorID)
            };
            return this.SelectByParameter(proName, param);
        }  
    }
}
