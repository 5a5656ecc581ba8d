/*
 * Reads one field as a string from ADO.NET DataRowView, DataView and DataSet objects, and returns
 * an empty string instead of failing when the source is null, empty or too short for the requested
 * row. The DataSet helpers only look at the first table's DefaultView. Every string conversion
 * goes through Format.GetStringByObject.
 */
using System;
using System.Linq;
using System.Data;
using Raltatix.Tool;

namespace Raltatix.Service
{
    /// <summary>
    /// 业务逻辑层的父类
    /// </summary>
    public class BaseBll
    {        
        /// <summary>
        /// 根据字段名称获取dataView中的列的值
        /// </summary>
        /// <param name="dataRowView">DataRowView对象</param>
        /// <param name="field">字段名称</param>
        /// <returns>返回字段并转化成字符串</returns>
        public string GetValueFromRow(DataRowView dataRowView, string field)
        {
            string result = "";
            if (null != dataRowView)
            {
                // Only a null row is guarded here: an unknown field name still makes the
                // DataRowView indexer throw.
                result = Format.GetStringByObject(dataRowView[field]);
            }
            return result;
        }

        /// <summary>
        /// 根据字段名称获取第一行的值
        /// </summary>
        /// <param name="dv">DataView对象</param>
        /// <param name="field">字段名称</param>
        /// <returns>返回字段并转化成字符串</returns>
        public string GetValueFromDataView(DataView dv, string field)
        {
            // Same as asking for row 0, so an empty or null view gives "".
            return GetValueFromDataView(dv, field, 0);//根据给定的行号
        }

        /// <summary>
        /// 根据字段名称和行索引获取DataView的值
        /// </summary>
        /// <param name="dv">DataView对象</param>
        /// <param name="field">字段名</param>
        /// <param name="rowIndex">行坐标</param>
        /// <returns>返回字段并转化成字符串</returns>
        public string GetValueFromDataView(DataView dv, string field, int rowIndex)
        {
            string result = string.Empty;
            // With a view of 3 rows, rowIndex 0 to 2 is read, while 3 or -1 falls through to the
            // empty string.
            if (!(dv == null || dv.Count <= 0 || dv.Count <= rowIndex || rowIndex < 0))
            {
                result = Format.GetStringByObject(dv[rowIndex][field]);
            }
            return result;
        }

        /// <summary>
        /// 获取数据集中第一个表的第一行中指定列的值
        /// </summary>
        /// <param name="ds">数据集对象</param>
        /// <param name="field">数据列名称</param>
        /// <returns>返回字段值</returns>
        public string GetFirstValueFromDataSet(DataSet ds, string field)
        {
            string result = "";
            if (ds != null && ds.Tables.Count > 0)
            {
                // DefaultView applies the table's current sort and filter, so "first row" means
                // first in that view's order.
                DataView dv = ds.Tables[0].DefaultView;
                if (dv.Count > 0)
                {
                   // Reuses GetValueFromRow, so a missing column still throws.
                   result = GetValueFromRow(dv[0], field);
                }
            }

            return result;
        }

        /// <summary>
        /// 从DataSet中获取DataView
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <returns>返回DataView</returns>
        public DataView GetDataViewFromDataSet(DataSet ds)
        {
            // Returns null rather than an empty view when there is no table, so callers must check
            // before indexing.
            DataView ret = null;
            if (ds != null && ds.Tables.Count > 0)
            {
                ret = ds.Tables[0].DefaultView;
            }
            return ret;
        }
    }//end of class
}
