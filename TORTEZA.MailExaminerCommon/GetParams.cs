/*
 * The filters for a scan, carried inside ScanParams as m_objGetParams.
 */
namespace TORTEZA.MailExaminerCommon
{
    public class GetParams
    {
        public AttachFilterOptions AttachFilter;
        public FilterOption ObjectFilter;
    }
}
