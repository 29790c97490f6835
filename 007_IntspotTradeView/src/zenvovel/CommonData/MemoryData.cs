/*
 * Holds a resource manager and a logger for other code to share through properties. InitResource
 * must be called to create the resource manager, and the logger is only set from outside. Until
 * then, or if creation fails, ESResourceManager stays null.
 */
using System;
using UtilLog.Log;
using System.Windows.Forms;
using System.Resources;
using IntspotTradeView;
using UtilCommon;

namespace IntspotTradeView.zenvovel.CommonData
{
    public class MemoryData
    {
        /// <summary>
        /// 初始化资源文件
        /// </summary>
        public void InitResource()
        {
            try
            {
                // The resource base name is the full path of IntspotTrade.ch in the module config
                // directory. Any exception here is swallowed, so the previous resourceManager
                // value remains.
                string fullName = EnvironmentUtil.GetFullPath(Constant.CONFIGPATH + Constant.RESOURCE_CH_NAME);
                resourceManager = ResourceManager.CreateFileBasedResourceManager(fullName, "", null);

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 资源文件
        /// </summary>
        private ResourceManager resourceManager = null;

        /// <summary>
        /// 资源文件
        /// </summary>
        public ResourceManager ESResourceManager
        {
            get { return resourceManager; }
            set { resourceManager = value; }
        }

        /// <summary>
        /// log日志
        /// </summary>
        private Logger log = null;

        /// <summary>
        /// log日志
        /// </summary>
        public Logger Log
        {
            get { return log; }
            set { log = value; }
        }
    }
}
