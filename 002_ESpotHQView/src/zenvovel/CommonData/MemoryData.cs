/*
 * Holds a ResourceManager and a Logger that are assigned and read through properties; InitResource
 * builds the resource manager from files under the config directory.
 */
using System;
using UtilLog.Log;
using System.Resources;
using UtilCommon;
namespace ESpotHQView.zenvovel.CommonData
{
    public class MemoryData
    {
        private ResourceManager resourceManager;
        private Logger log;  //定义一个日志
        public ResourceManager ESResourceManager
        {
            set { resourceManager = value; }
            get { return resourceManager; }
        }

        public Logger Log
        {
            set { log = value; }
            get { return log; }
        }
        public void InitResource()
        {
            try
            {
                string value = EnvironmentUtil.GetFullPath(Constant.CONFIGPATH + Constant.RESOURCE_CH_NAME);
                // Any failure is swallowed and resourceManager keeps its previous value, null if
                // nothing was assigned before, so callers must check for null.
                resourceManager = ResourceManager.CreateFileBasedResourceManager(value, "", null);
            }
            catch (Exception)
            {
            }

        }
    }
}
