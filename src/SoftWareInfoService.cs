/*
 * Reads a comma-separated parameter-name file into a dictionary and appends log lines to a per-day
 * text file, prefixing each line with the parameter's display name when found. Lookups find a name
 * only after LoadFileToDic has filled the dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using ObriRa.Core;

namespace ObriRa.Service
{
    public  class SoftWareInfoService
    {
        private Dictionary<string, string> cnPropertyNameDic = new Dictionary<string, string>();
        private Dictionary<string, string> enPropertyNameDic = new Dictionary<string, string>(); 

        /// <summary>
        /// 加载参数名称到字典中
        /// </summary>
        private void LoadFileToDic()
        {
            var filePath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "ViewDll\\ParamName\\ParamNameDic.txt");
            try
            {
                foreach (var line in File.ReadAllLines(filePath))
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        // Only the first two fields are used, so a display name containing a comma
                        // is cut at it; lines with fewer than two fields are skipped.
                        var fields = line.Split(',');  //ESS_PrinterSetInfo_IsRemoteCompensation_NeedToWrite,打开远程通信

                        if (fields.Length >= 2)
                        {
                            // Add throws on a repeated key, which the catch rethrows, so loading
                            // stops there with earlier entries kept.
                            cnPropertyNameDic.Add(fields[0], fields[1]);
                        }
                    }
                }
            }
            catch (Exception ) //这里很奇怪，没办法记录日志，只能向上抛错误
            {
                throw;
            }
        }

        /// <summary>
        /// 记录日志信息
        /// </summary>
        /// <param name="info"></param>
        private void SaveInfoToLogFile(string info, string paramName = null)
        {
            var saveFolderPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "ViewDll\\HistoryLog\\SoftwareLog");
            string propertyName = string.Empty;

            if (!string.IsNullOrEmpty(paramName))
            {
                // On a miss TryGetValue sets propertyName to null, which the later IsNullOrEmpty
                // check treats as no prefix.
                cnPropertyNameDic.TryGetValue(paramName,out propertyName);        
            }

            // Folder creation sits outside the try, so its failures reach the caller while write
            // failures below are ignored.
            if (!Directory.Exists(saveFolderPath))
            {
                Directory.CreateDirectory(saveFolderPath);
            }

            try
            {
                // One file per day, e.g. softwarelog_cn_20240105.txt; the parameter's display name,
                // when found, comes before the info, and a null info is written as empty text.
                File.AppendAllLines(Path.Combine(saveFolderPath, string.Format("softwarelog_cn_{0:yyyyMMdd}.txt", DateTime.Now)), new string[] { (string.IsNullOrEmpty(propertyName) ? "" : propertyName + ":") + (info ?? "") });
            }
            catch (Exception)
            {
            }
        }
    }
}
