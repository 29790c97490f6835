/*
 * Looks up localized strings and objects by key through the resource manager held by the
 * ReactMemoryData singleton, returning an empty string or null when the lookup throws.
 */
using System;
using System.Text;

namespace ReactTradeView.Library
{
    public class ReaderResourceObject
    {
        #region
        /// <summary>
        /// These fields are filled once, when the class is first touched, and keep whatever the
        /// lookup returned then.
        /// </summary>
        public static string SHOWALL = GetResourceString("ShowAll");//全部
        public static string TOTAL = GetResourceString("TOTAL");
        public static string TOTALNUM = GetResourceString("TOTALNUM");
        #endregion

        public static string GetResourceString(string str)
        {
            string strresource = string.Empty;
            try
            {
                // Any exception here is swallowed, leaving the empty-string default.
                strresource = ReactService.ReactMemoryData.GetInstance().ReactResourceManager.GetString(str);
            }
            catch (Exception)
            {
            }
            return strresource;
        }

        public static object GetResourceObject(string str)
        {
            object objresource = null;
            try
            {
                objresource = ReactService.ReactMemoryData.GetInstance().ReactResourceManager.GetObject(str);
            }
            catch (Exception)
            {
            }
            return objresource;
        }
    }
}
