/*
 * Loads an XML error-code file into a dictionary that maps each ErrorCode element's code attribute
 * to its trimmed text.
 */
using System.Collections.Generic;
using System.Xml;

namespace SYSCommon.Library
{
    /// <summary>
    /// 读取错误码文件：&lt;ErrorCodes&gt;&lt;ErrorCode code="-1"&gt;会话无效&lt;/ErrorCode&gt;...&lt;/ErrorCodes&gt;
    /// </summary>
    public static class ErrorCodeVisit
    {
        /// <summary>
        /// 错误码 → 错误信息；同一错误码出现多次时以最后一条为准
        /// </summary>
        /// <param name="fullPath">错误码文件的完整路径</param>
        public static Dictionary<string, string> GetErrorCodeList(string fullPath)
        {
            Dictionary<string, string> errorCodeDic = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            // Load throws on a missing file or malformed XML, and nothing here catches it.
            doc.Load(fullPath);
            // Only direct children of the root named ErrorCode are read.
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("ErrorCode"))
            {
                errorCodeDic[element.GetAttribute("code")] = element.InnerText.Trim();
            }
            return errorCodeDic;
        }
    }
}
