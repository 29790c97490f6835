/*
 * Loads the ESpotURLBefore and ESpotURLAfter values from the Trade section of an XML configuration
 * file into public static fields.
 */
using System;
using UtilFile.XML;
using System.Collections;
namespace ESpotHQView
{
    public class Config
    {
        public static string ESpotURLBefore = string.Empty;
        public static string ESpotURLAfter = string.Empty;

        public static void InitConfigInfo()
        {
            try
            {
                Configuration configuration = new Configuration("ESpotHQModule/Config/ESpotHQConfig.xml");
                Hashtable tradeMode = configuration.GetSection("Trade");

                // A key missing from the section leaves its field at its previous value, empty by
                // default; any exception is swallowed the same way.
                if (tradeMode.Contains("ESpotURLBefore"))
                {
                    ESpotURLBefore = tradeMode["ESpotURLBefore"].ToString();
                }
                if (tradeMode.Contains("ESpotURLAfter"))
                {
                    ESpotURLAfter = tradeMode["ESpotURLAfter"].ToString();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
