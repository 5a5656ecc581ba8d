/*
 * Keeps grid column fields in an ArrayList in the order they are added, with bounds-checked
 * removal and lookup by position.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;

namespace Raltatix.Web.UI
{
    public class DataControlFieldCollection
    {
        private ArrayList _arrfields;

        public DataControlFieldCollection()
        {
            this._arrfields = new ArrayList();
        }
        /// <summary>
        /// 添加网格列
        /// </summary>
        /// <param name="field"></param>
        public void AddField(DataControlField field)
        {
            _arrfields.Add(field);
        }
        public void RemoveAt(int index)
        {
            // An index at or past Count is ignored rather than thrown; a negative index still
            // reaches ArrayList and throws.
            if (_arrfields.Count > index)
            {
                _arrfields.RemoveAt(index);
            }
        }

        public DataControlField getIndex(int index)
        {
            // Indexes at or past Count return null, so callers must check the result.
            if (_arrfields.Count > index)
            {
                return (DataControlField)_arrfields[index];
            }
            else
            {
                return null;
            }
        }
    }
}
