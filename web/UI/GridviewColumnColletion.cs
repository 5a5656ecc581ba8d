/*
 * Wraps an untyped list of GridviewColumn objects with add, remove and indexed lookup.
 */
using Raltatix.Tool;

namespace Raltatix.Web.UI
{
    public class GridviewColumnColletion
    {
        System.Collections.ArrayList _arrcolumns;

        public GridviewColumnColletion()
        {
            _arrcolumns = new System.Collections.ArrayList();
        }

        public void Add(GridviewColumn column)
        {
            _arrcolumns.Add(column);
        }

        public void RemoveAt(int index)
        {
            if (_arrcolumns.Count > index)
            {
                _arrcolumns.RemoveAt(index);
            }
        }

        /// <summary>
        /// An index at or past the end returns null instead of throwing, and RemoveAt likewise does
        /// nothing; a negative index still reaches the ArrayList, which throws.
        /// </summary>
        public GridviewColumn getIndex(int index)
        {
            if (_arrcolumns.Count > index)
            {
                return (GridviewColumn)_arrcolumns[index];
            }

            return null;
        }
    }
}
