using System.Globalization;
using System.Reflection;
using System.Resources;

namespace SYSLocalLibrary
{
    /// <summary>
    /// Reads the strings of a string table (.resx) embedded in an assembly, by key and culture.
    /// </summary>
    public class ClassResourceManager
    {
        private ResourceManager m_objResourceManager;

        public ClassResourceManager(string p_strBaseName, Assembly p_objAssembly)
        {
            m_objResourceManager = new ResourceManager(p_strBaseName, p_objAssembly);
        }

        /// <summary>
        /// Returns null for a key that the table does not hold.
        /// </summary>
        public string GetString(string p_strKey, string p_strCulture)
        {
            return m_objResourceManager.GetString(p_strKey, CultureInfo.GetCultureInfo(p_strCulture));
        }
    }
}
