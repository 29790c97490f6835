using System;
using System.IO;

namespace UtilCommon
{
    public static class EnvironmentUtil
    {
        /// <summary>
        /// The path under the program folder; a trailing "/" of the relative path is kept, so a
        /// file name can be appended to the result.
        /// </summary>
        public static string GetFullPath(string relativePath)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath);
        }
    }
}
