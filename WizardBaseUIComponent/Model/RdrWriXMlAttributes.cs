using System;

namespace WizardBaseUIComponent.Model
{
    /// <summary>
    /// This Module contain Reader Writer Xml Common attributes
    /// </summary>
    internal static class RdrWriXMlAttributes
    {
        /// <summary>
        /// The Reader/Writer attr.
        /// </summary>
        internal static string Name = "Name";

        /// <summary>
        /// The Reader/Writer attr.
        /// </summary>
        internal static string Extensions = "Extensions";

        /// <summary>
        /// The Reader/Writer attr.
        /// </summary>
        internal static string Dll = "Dll";

        /// <summary>
        /// The Reader/Writer attr.
        /// </summary>
        internal static string ClassName = "ClassName";

        /// <summary>
        /// The Reader/Writer attr.
        /// </summary>
        internal static string Version = "Version";

        /// <summary>
        /// The Reader/Writer attr.
        /// </summary>
        internal static string Visibility = "Visibility";

        /// <summary>
        /// The Reader/Writer attr.
        /// </summary>
        internal static string Description = "Description";
    }
}
