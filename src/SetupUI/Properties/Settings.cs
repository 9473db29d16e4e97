using System;
using System.Configuration;

namespace RENLEREN.SetupUI.Properties
{
    internal static class Settings
    {
        /// <summary>
        /// The lowest product stage offered (0 PreAlpha to 4 Final), from App.config.
        /// </summary>
        public static int InitialStage => Convert.ToInt32(ConfigurationManager.AppSettings["InitialStage"]);
    }
}
