/*
 * Relative paths and file names for the module's configuration and resource files.
 */
namespace ESpotHQView
{
    public class Constant
    {
        public const string CONFIGPATH = "ESpotHQModule/Config/";
        public const string CONFIGNAME = "ESpotHQConfig.xml";
        public const string RESOURCE_CH_NAME = "ESpotHQ.ch";
    }
}
