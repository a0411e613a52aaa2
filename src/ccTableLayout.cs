using System.Windows.Forms;

namespace ObmeRen
{
    /// <summary>
    /// TableLayoutPanel that paints through a back buffer, so the lists and settings tables that
    /// gain rows at run time do not flicker while they are rebuilt.
    /// </summary>
    public class ccTableLayout : TableLayoutPanel
    {
        public ccTableLayout()
        {
            this.DoubleBuffered = true;
        }
    }
}
