using System;
using System.Reflection;
using System.Windows.Forms;

namespace GARDANIA.CustomControls
{
    /// <summary>
    /// A property grid whose column of property names can be given a width.
    /// </summary>
    public class CustomPropertyGrid : PropertyGrid
    {
        private int headingWidth;

        /// <summary>
        /// Width in pixels of the column of property names.
        /// </summary>
        public int HeadingWidth
        {
            get { return headingWidth; }
            set
            {
                headingWidth = value;
                ApplyHeadingWidth();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ApplyHeadingWidth();
        }

        /// <summary>
        /// PropertyGrid has no public member for the splitter, so it is moved on the view that draws the
        /// properties: .NET offers MoveSplitterTo(pixels) there, Mono a SplitterPercent.
        /// </summary>
        private void ApplyHeadingWidth()
        {
            Control view = FindView(this);
            if (view == null || headingWidth <= 0)
                return;
            MethodInfo moveSplitterTo = view.GetType().GetMethod("MoveSplitterTo", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            PropertyInfo splitterPercent = view.GetType().GetProperty("SplitterPercent", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (moveSplitterTo != null)
                moveSplitterTo.Invoke(view, new object[] { headingWidth });
            else if (splitterPercent != null && view.Width > 0)
                splitterPercent.SetValue(view, Math.Min(1.0, (double)headingWidth / view.Width));
        }

        private static Control FindView(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                Control view = child.GetType().Name == "PropertyGridView" ? child : FindView(child);
                if (view != null)
                    return view;
            }
            return null;
        }
    }
}
