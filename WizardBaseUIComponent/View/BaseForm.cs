/*
 * Base form that holds the wizard's shared settings as plain get/set properties: reader and writer
 * types, check flags, license type and activation code, and one flag per item category. The
 * setters only store the value, without validation or side effects. The constructor sets defaults
 * and then builds the bare form layout.
 */
using System;
using System.Windows.Forms;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.Classes;
using SysFramework.Tools;
using log4net;

namespace WizardBaseUIComponent.View
{
    [Serializable]
    public class BaseForm : Form
    {

        #region Member Variable
        /// <summary>
        /// Never assigned in this class, so the reader and writer types hold their enums' default
        /// value until a caller sets them.
        /// </summary>
        private Reader m_ReaderType;
        private Writer m_WriterType;
        /// <summary>
        /// The five Check flags are left at false by the constructor.
        /// </summary>
        private bool m_CheckAccessToFileSystem;
        private bool m_CheckLotusNotes;
        private bool m_CheckLotusNotesComponent;
        private bool m_CheckOutlook;
        private bool m_CheckRedemption;
        private string m_strLicType;
        private string m_strLicActCode;
        private bool m_IsChkMail;
        private bool m_IsChkCalendar;
        private bool m_IsChkContact;
        private bool m_IsChkTask;
        private bool m_IsChkJournal;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Constructor
        public BaseForm()
        {
            // License strings start as empty strings rather than null.
            m_strLicType = "";
            m_strLicActCode = "";
            // All five item-category flags start true; callers clear the ones they do not want.
            m_IsChkMail = true;
            m_IsChkCalendar = true;
            m_IsChkContact = true; 
            m_IsChkTask = true;
            m_IsChkJournal = true;
            // Called after the field defaults are set.
            InitializeComponent();
        }
        #endregion
        #region Property
        public Reader ReaderType
        {
            get
            {
                return m_ReaderType;
            }
            set
            {
                m_ReaderType = value;
            }
        }
        public Writer WriterType
        {
            get
            {
                return m_WriterType;
            }
            set
            {
                m_WriterType = value;
            }
        }
        public bool CheckAccessToFileSystem
        {
            get
            {
                return m_CheckAccessToFileSystem;
            }
            set
            {
                m_CheckAccessToFileSystem = value;
            }
        }
        public bool CheckLotusNotes
        {
            get
            {
                return m_CheckLotusNotes;
            }
            set
            {
                m_CheckLotusNotes = value;
            }
        }
        public bool CheckLotusNotesComponent
        {
            get
            {
                return m_CheckLotusNotesComponent;
            }
            set
            {
                m_CheckLotusNotesComponent = value;
            }
        }
        public bool CheckOutlook
        {
            get
            {
                return m_CheckOutlook;
            }
            set
            {
                m_CheckOutlook = value;
            }
        }
        public bool CheckRedemption
        {
            get
            {
                return m_CheckRedemption;
            }
            set
            {
                m_CheckRedemption = value;
            }
        }
        public string LicType
        {
            get
            {
                return m_strLicType;
            }
            set
            {
                m_strLicType = value;
            }
        }
        public string LicActCode
        {
            get
            {
                return m_strLicActCode;
            }
            set
            {
                m_strLicActCode = value;
            }
        }
        public bool IsChkMail
        {
            get
            {
                return m_IsChkMail;
            }
            set
            {
                m_IsChkMail = value;
            }
        }
        public bool IsChkContact
        {
            get
            {
                return m_IsChkContact;
            }
            set
            {
                m_IsChkContact = value;
            }
        }
        public bool IsChkCalendar
        {
            get
            {
                return m_IsChkCalendar;
            }
            set
            {
                m_IsChkCalendar = value;
            }
        }
        public bool IsChkTask
        {
            get
            {
                return m_IsChkTask;
            }
            set
            {
                m_IsChkTask = value;
            }
        }
        public bool IsChkJournal
        {
            get
            {
                return m_IsChkJournal;
            }
            set
            {
                m_IsChkJournal = value;
            }
        }
        #endregion
        #region Designer
        /// <summary>
        /// components stays null in this class, so the guard skips it and only base.Dispose does
        /// any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while font scaling and the 284 by 262 client size are set, then
        /// resumed without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "BaseForm";
            this.Text = "BaseForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
