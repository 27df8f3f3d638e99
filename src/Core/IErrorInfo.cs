using System.Collections.Generic;

namespace ObriRa.Core
{
    /// <summary>
    /// The error tables, one list a language.
    /// </summary>
    public interface IErrorInfo
    {
        List<SystemLogInfo> SysLogInfoCNList { get; set; }
        List<SystemLogInfo> SysLogInfoENList { get; set; }

        void GetAllErrorInfo(string langType);
    }

    /// <summary>
    /// One line of an error table: code@type@text@remedy.
    /// </summary>
    public class SystemLogInfo
    {
        public string Code { get; set; }
        public string ErrType { get; set; }
        public string Content { get; set; }
        public string Solution { get; set; }
    }
}
