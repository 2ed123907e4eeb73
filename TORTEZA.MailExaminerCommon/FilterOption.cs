using System;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// The mail date range is read only when bIsEmailFilter is true.
    /// </summary>
    public class FilterOption
    {
        public bool bIsEmailFilter;
        public DateTime ObjDateMailFrom;
        public DateTime ObjDateMailTo;
    }
}
