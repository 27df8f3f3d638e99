/*
 * Loads the English and Chinese error tables from text files under the application base directory
 * at construction, parsing each line into a SystemLogInfo held in the EN or CN list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using ObriRa.Common;
using ObriRa.Core;

namespace ObriRa.Service
{
    [Export(typeof(IErrorInfo))]
    public class ErrorInfoService:IErrorInfo
    {
        public List<SystemLogInfo> SysLogInfoCNList { get; set; }
        public List<SystemLogInfo> SysLogInfoENList { get; set; }
       
       public ErrorInfoService()
        {
            GetAllErrorInfo("en");
            GetAllErrorInfo("cn");
        }

        public void GetAllErrorInfo(string langType)
        {
            string strStartPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            // Any langType other than "en" reads the Chinese file and, by the same test below,
            // fills the CN list.
            string[] lines = (langType == "en" ? File.ReadAllLines(Path.Combine(strStartPath, "ViewDll\\ErrorInfo\\ErrorInfo_en.txt"))
                : File.ReadAllLines(Path.Combine(strStartPath, "ViewDll\\ErrorInfo\\ErrorInfo_cn.txt")));

            List<SystemLogInfo> list = new List<SystemLogInfo>();

            foreach (string line in lines)
            {
                // Fields split on '@' map to code, type, content and solution in order; a line
                // with fewer than four fields, an empty line included, throws, and extra fields
                // are ignored.
                string[] fields = line.Split('@');
                SystemLogInfo info = new SystemLogInfo();
                info.Code = fields[0];
                info.ErrType = fields[1];
                info.Content = fields[2];
                info.Solution = fields[3];
                list.Add(info);
            }

            if (langType == "en")
            {
                this.SysLogInfoENList = list;
            }
            else
            {
                this.SysLogInfoCNList = list;
            }

        }
    }
}
