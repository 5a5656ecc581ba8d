/*
 * Copies the values of an enum type into a plain object array, with each value boxed, in the order
 * that Enum.GetValues returns them.
 */
using System;
using System.Collections;

namespace Raltatix.Tool
{
    /// <summary>
    /// MyEnum 的摘要说明
    /// </summary>
    public class MyEnum
    {
        /// <summary>
        /// 通过枚举获取对象数组
        /// </summary>
        public static object[] GetArrayFromEnum<t>()
        {
            ArrayList array = new ArrayList();
            // typeof(t) must be an enum type, because Enum.GetValues throws ArgumentException for
            // any other type.
            foreach (t s in Enum.GetValues(typeof(t)))
            {
                array.Add(s);    
            }
            object[] objArray = new object[array.Count];
            for (int i = 0; i < array.Count; i++ )
            {
                objArray[i] = array[i];
            }
            return objArray ;
        }
    }
}
