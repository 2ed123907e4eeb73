/*
 * Defines nine string constants, each beginning with a colon, that name request keywords; the
 * class holds no state or methods, and C# compiles each constant's value directly into the code
 * that reads it.
 */
namespace TORTEZA.SysMessagingItems
{
    public class ClientRequest
    {
        public const string INDEX = ":INDEX";
        public const string RESET = ":ResetVariables";
        public const string LOAD_DLL = ":LoadDll";
        public const string SEARCH = ":Search";
        public const string CREATE = ":CreateInstance";
        public const string IS_INSTANTIATED = ":IsSearchObjectInstantiated";
        public const string GETLIST_OF_FIELDS = ":GetListOfFieldsForIndexing";
        public const string GETLIST_FROM_XML = ":GetDllNameAndCategoryFromXmlFile";        
        public const string PARAMS = ":PARAMS";        
    }
}
