using System;
using System.Drawing;
using System.Windows.Forms;

namespace WizardBaseUIComponent.Classes
{
    /// <summary>
    /// A text box that shows a grey hint (its Cue) while it is empty. The hint is a label over the
    /// box, so Text stays empty.
    /// </summary>
    public class CueTextBox : TextBox
    {
        private Label m_objCueLabel = new Label();

        public CueTextBox()
        {
            m_objCueLabel.ForeColor = SystemColors.GrayText;
            m_objCueLabel.BackColor = Color.Transparent;
            m_objCueLabel.AutoSize = true;
            m_objCueLabel.Location = new Point(1, 1);
            m_objCueLabel.Click += delegate { Focus(); };
            Controls.Add(m_objCueLabel);
        }

        public string Cue
        {
            get { return m_objCueLabel.Text; }
            set { m_objCueLabel.Text = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            m_objCueLabel.Visible = TextLength == 0;
        }
    }
}
