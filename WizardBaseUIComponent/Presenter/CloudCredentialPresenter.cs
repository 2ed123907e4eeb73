/*
 * Supports the credential page. It loads the plug-in for the current Common.ReaderType before
 * fetching users, builds the grid table inside the shared ViewDTO, and parses a two-column user
 * CSV. Helpers turn a typed list into a DataTable and compare rows by their first CSV column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using WizardBaseUIComponent.Model;
using TORTEZA.CloudDriveAssessment;
using WizardBaseUIComponent.Classes;
using TORTEZA.ReaderManager;
using System.IO;
using log4net;
using System.Linq;
using System.Data;
using TORTEZA.MailExaminerCommon;
using System.Windows.Forms;

namespace WizardBaseUIComponent.Presenter
{
    internal class CloudCredentialPresenter
    {
        #region "Variable Declaration"
        private string CLASS_NAME = "CloudCredentialPresenter";

        private UserManagementReaderManager m_ObjUserMangReader = null;
        private static readonly log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("CloudCredentialPresenter");
        private ViewDTO m_objViewDTO;
        
        #endregion

        #region "Constructor and Destructor"
        public CloudCredentialPresenter()
        {
          
            m_ObjUserMangReader = UserManagementReaderManager.Instance;
            m_objViewDTO = ViewDTO.ViewDTOInstance;
           
        }

       
        #endregion

        /// <summary>
        /// Returns true without checking anything.
        /// </summary>
        internal bool AuthenticateUserCredentials()
        {
              return true;

        }

        /// <summary>
        /// Reloads the plug-in on every call. The result is null when loading or fetching fails, or
        /// when the reader is not GDrive.
        /// </summary>
        internal List<IUserManagement.User> getUserInfoList(string p_strAdminID)
        {
            createUserManagementInstance();
            return m_ObjUserMangReader.getUserInfoList(p_strAdminID);
        }


        /// <summary>
        /// Replaces the shared grid table with a new one that has a single bool CheckState column.
        /// Code holding the previous table keeps the old object.
        /// </summary>
        internal DataTable CreateDataTable()
        {
            m_objViewDTO.m_objCloudCredentialDTO.GridData = new DataTable();
            m_objViewDTO.m_objCloudCredentialDTO.GridData.Columns.Add("CheckState", typeof(bool));
            return m_objViewDTO.m_objCloudCredentialDTO.GridData;
        }
        


        #region "Private Methods"
        private void createUserManagementInstance()
        {
            CreateUserManagementParams objUserManagementParams = null;
            try
            {
                object[] objArr = new object[1];
                objUserManagementParams = new CreateUserManagementParams();
                objArr[0] = objUserManagementParams;
                // The enum name is matched case-insensitively against the XML name attribute. The
                // success flag is ignored.
                m_ObjUserMangReader.InitializeReader(objArr, Common.ReaderType.ToString());
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> createUserManagementInstance : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Returns null when the file has fewer than two lines or its header is not exactly the two
        /// expected names. Otherwise it returns a table with those two columns. File.ReadAllLines
        /// exceptions, such as a missing file, are not caught here.
        /// </summary>
        internal DataTable ReadCSVData(string filePath)
        {
           

             DataTable tbl = null;
             string[] lines = File.ReadAllLines(filePath);
            if (lines.Count() >= 2)
            {
                tbl = new DataTable();
                string[] ColumnHeader = (lines[0].Split(','));
                for (int i = 0; i < ColumnHeader.Count(); i++)
                {
                    // The condition is the same on every pass, so either both columns are added or
                    // the method returns null at i = 0. For example, a three-field header returns
                    // null at once, while " A , B " matching both names after trimming adds both
                    // columns.
                    if ((ColumnHeader.Length == 2) && ColumnHeader[0].Trim().Equals(Common.CSVFirstColumnName) && ColumnHeader[1].Trim().Equals(Common.CSVSecondColumnName))
                    {
                        tbl.Columns.Add(ColumnHeader[i].Trim());
                    }
                    else
                    {
                        return   null;
                    }
                }


                // enumerate the lines, (skipping the header, hence starting at 1)
                for (int i = 1; i < lines.Count(); i++)
                {
                    // This is a plain comma split with no handling of quotes. Fields after the
                    // second are ignored.
                    string[] fields = lines[i].Split(',');
                    // Example: "x,,y" is skipped because the second field is empty, while "a,b,c"
                    // adds the row (a, b).
                    if (fields.Length >= 2 && !string.IsNullOrEmpty(fields[0]) && !string.IsNullOrEmpty(fields[1]))
                        {
                            tbl.Rows.Add(
                                        fields[0],fields[1]
                                        );
                        }
                }
            }
            return tbl;
        }
    }
    public static class ExtensionMethods
    {
        /// <summary>
        /// Creates one column per public property of T, using each property's type, and one row per
        /// item. The values array can be reused because Rows.Add copies the values into a new row.
        /// A Nullable&lt;T&gt; property type makes Columns.Add throw.
        /// </summary>
        public static DataTable ToDataTable<T>(
            this IList<T> data)
        {
            PropertyDescriptorCollection properties =
                TypeDescriptor.GetProperties(typeof(T));

            DataTable table = new DataTable();
            for (int i = 0; i < properties.Count; i++)
            {
                PropertyDescriptor prop = properties[i];
                table.Columns.Add(prop.Name, prop.PropertyType);
            }

            object[] values = new object[properties.Count];
            foreach (T item in data)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = properties[i].GetValue(item);
                }
                table.Rows.Add(values);
            }

            return table;
        }
    }
    /// <summary>
    /// Two rows are equal when their first-column strings match. Field&lt;string&gt; throws if that
    /// column is missing or not of type string.
    /// </summary>
    public class DataRowComparer : IEqualityComparer<DataRow>
    {
        public bool Equals(DataRow t1, DataRow t2)
        {
            return t1.Field<string>(WizardBaseUIComponent.Classes.Common.CSVFirstColumnName) == t2.Field<string>(WizardBaseUIComponent.Classes.Common.CSVFirstColumnName);
        }

        public int GetHashCode(DataRow t)
        {
            return t.ToString().GetHashCode();
        }
    }


}
