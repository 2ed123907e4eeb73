using System;
using System.Reflection;
using log4net;

namespace TORTEZA.ReaderManager
{
    /// <summary>
    /// Loads a plug-in: the DLL at the path, the named factory class in it, and the object that
    /// the factory's CreateInstance makes from the arguments.
    /// </summary>
    public class ReaderManager
    {
        string CLASS_NAME = "ReaderManager";
        public static ILog m_objLogFile = LogManager.GetLogger("ReaderManager");

        /// <summary>
        /// Returns null when the DLL, the class or CreateInstance cannot be had, or CreateInstance
        /// throws; the error is logged.
        /// </summary>
        public object GetReader(string p_strDllPath, string p_strFactoryClass, object[] p_objArgs)
        {
            string METHOD_NAME = "GetReader";
            object objReader = null;
            try
            {
                Assembly objAssembly = Assembly.LoadFrom(p_strDllPath);
                object objFactory = objAssembly.CreateInstance(p_strFactoryClass);
                objReader = objFactory.GetType().InvokeMember("CreateInstance", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, objFactory, p_objArgs);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
            return objReader;
        }
    }
}
