using System.Windows.Forms;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// The table layout the register map is built from, double-buffered so the many cells do not
    /// flicker when the grid scrolls or repaints.
    /// </summary>
    public class DBTableLayoutPanel : TableLayoutPanel
    {
        public DBTableLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }
}
