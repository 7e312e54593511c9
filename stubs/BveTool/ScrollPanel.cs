// Stand-in for the ScrollPanel of an outside library that can't be had here: a small working
// replacement with only the members that SpectrogramForm's designer sets.
using System.Drawing;
using System.Windows.Forms;

namespace BveTool
{
    /// <summary>
    /// A Panel that can keep its view when a child takes the focus, and whose mouse wheel scrolls
    /// by a set number of pixels.
    /// </summary>
    public class ScrollPanel : Panel
    {
        /// <summary>
        /// When false, a child taking the focus does not scroll the view to that child's corner.
        /// </summary>
        public bool AutoScrollControlIntoView { get; set; } = true;

        /// <summary>
        /// The pixels one notch of the mouse wheel scrolls.
        /// </summary>
        public int Increment { get; set; } = 10;

        protected override Point ScrollToControl(Control activeControl)
        {
            if (AutoScrollControlIntoView)
            {
                return base.ScrollToControl(activeControl);
            }
            return DisplayRectangle.Location;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // One notch is a delta of 120.
            int y = -AutoScrollPosition.Y - e.Delta / 120 * Increment;
            AutoScrollPosition = new Point(-AutoScrollPosition.X, y);
            HandledMouseEventArgs he = e as HandledMouseEventArgs;
            if (he != null)
            {
                he.Handled = true;
            }
        }
    }
}
