/*
 * Describes one grid column: its header text, its bound field name and a width that defaults to
 * 100.
 */
namespace Raltatix.Web.UI
{
    public class GridviewColumn
    {
        public string HeadText = "";
        public string BoundField = "";
        public int Width = 100;

        public GridviewColumn(string head, string field)
        {
            HeadText = head;
            BoundField = field;
        }
    }
}
