/*
 * Looks up a string in the shared BillResourceManager. Any exception from the lookup is swallowed,
 * and string.Empty is returned in its place.
 */
using System;

namespace BillView.Library
{
    public class ReaderResourceObject
    {
        public static string GetResourceString(string str)
        {
            string strresource = string.Empty;
            try
            {
                strresource = BillService.BillMemoryData.GetInstance().BillResourceManager.GetString(str);
            }
            catch (Exception)
            {
            }
            return strresource;
        }
    }
}
