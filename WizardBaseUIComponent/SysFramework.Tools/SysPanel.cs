/*
 * Extends Panel with a DoubleBuffer switch, plain flags and dragging: OnMouseDown stores the press
 * point in panel coordinates, and OnMouseMove, while Movable is set and the left button is held,
 * moves the form by the pointer's offset from that point, keeping the grabbed spot under the
 * cursor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SysFramework.Tools.SysPanel
{
    /// <summary>
    /// A panel whose form can be dragged by it when Movable is set, as the header of a borderless
    /// dialog is.
    /// </summary>
    public class SysPanel : Panel
    {
        public enum MyEnum
        {
            None
        }

        #region Member Variable
        private Point m_objMouseDownPoint;
        #endregion

        #region Property
        public bool DoubleBuffer
        {
            get { return DoubleBuffered; }
            set { DoubleBuffered = value; }
        }
        public bool IsCurledEdge { get; set; }
        public bool Movable { get; set; }
        public MyEnum PanelBorderColor { get; set; }
        #endregion

        #region Drag
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_objMouseDownPoint = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form objForm = FindForm();
            // FindForm gives null while the panel is on no form.
            if (Movable && e.Button == MouseButtons.Left && objForm != null)
            {
                // Pressed at (10,5) and now at (14,8), the form shifts 4 right and 3 down.
                objForm.Location = new Point(objForm.Left + e.X - m_objMouseDownPoint.X, objForm.Top + e.Y - m_objMouseDownPoint.Y);
            }
        }
        #endregion
    }
}
