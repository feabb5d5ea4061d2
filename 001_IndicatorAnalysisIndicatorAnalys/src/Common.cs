/*
 * Holds the application's shared constants: names of the settings data set and its tables,
 * zero-based column positions inside those tables, default file and directory paths, default
 * flags, and the key names and literal values used for a stock graph's stored properties. Nothing
 * here runs logic, and the only computed values are the paths, which are built from the
 * executable's startup folder.
 */
using System;
using System.Windows.Forms;
using IndicatorAnalysisHelper;
using IndicatorAnalysis.IndicatorDataCalculation;
using IndicatorAnalysis.Indicators;
using IndicatorAnalysis.IndicatorAnalysisHelper;
using ZedGraph;
using StockGraphHandler;

namespace IndicatorAnalysis.IndicatorAnalysisApp
{
    /// <summary>
    /// Column numbers are zero-based positions, so GeneralSettings uses columns 0 to 2 and
    /// DataDownloaderSettings uses columns 0 to 5. Changing one means it must still match the
    /// column order of the table it indexes.
    /// </summary>
    public class AppConsts
    {
        internal const string SettingsDataSetName = "Settings";
        internal const string SettingsGeneralTableName = "GeneralSettings";
        internal const int SettingsGeneralLogFileNameColNum = 0;
        internal const int SettingsGeneralUseLogFileColNum = 1;
        internal const int SettingsGeneralAppendToLogFileColNum = 2;
        internal const string SettingsDataDownloaderTableName = "DataDownloaderSettings";
        internal const int SettingsDataDownloaderXMLDataFilesPathColNum = 0;
        internal const int SettingsDataDownloaderSymbolListXMLFileNameColNum = 1;
        internal const int SettingsDataDownloaderDeleteTempFilesColNum = 2;
        internal const int SettingsDataDownloaderTempFilesPathColNum = 3;
        internal const int SettingsDataDownloaderFromDateColNum = 4;
        internal const int SettingsDataDownloaderToDateColNum = 5;
        /// <summary>
        /// These paths are static fields rather than constants because Application.StartupPath is
        /// only known at run time. Each is built once when the class is first used, joined with a
        /// backslash. For example, a startup folder of C:\App gives C:\App\IndicatorAnalysis.log.
        /// </summary>
        internal static string DefaultLogFileName = Application.StartupPath + "\\" + "IndicatorAnalysis.log";
        internal static string SettingsFileName = Application.StartupPath + "\\" + "settings.xml";
        internal static string DataDownloaderDLLsDirectory = Application.StartupPath + "\\" + "DataDownloaders";
        internal static string IndicatorsDLLsDirectory = Application.StartupPath + "\\" + "Indicators";
        internal const bool DefaultUseLogFile = true;
        internal const bool DefaultAppendToLogFile = true;
        internal const bool DefaultShouldWarnMultipleRender = true;
    }

    /// <summary>
    /// Definition of column names and types of Stock Table in the data set.
    /// </summary>
    internal class constDataStockSetting
    {
        public const string dtExtendedPropertiesStockName = "StockName";
        public const string dtGraphPropertiesStockGraphName = "StockGraphName";
        public const string dtGraphPropertiesMdiLocationX = "MdiLocationX";
        public const string dtGraphPropertiesMdiLocationY = "MdiLocationY";
        public const string dtGraphPropertiesMDIwidth = "MdiWidth";
        public const string dtGraphPropertiesGraphType = "GraphType";
        public const string dtGraphPropertiesFirstDate = "FromDate";
        public const string dtGraphPropertiesLastDate = "ToDate";
        public const string dtGraphPropertiesIsDrawing = "IsDrawing";
        public const string dtGraphPropertiesIndicatorsList = "IndicatorsList";
        public const string dtGraphPropertiesIsDateLimitsUsed = "IsDateLimitsUsed";
        public const string dtGraphPropertiesIsVolumeTradeOn = "IsVolumeTradeOn";
        public const string dtGraphPropertiesIsAdjusted = "IsAdjusted";
        public const string dtGraphPropertiesIsZoomModeOn = "IsZoomModeOn";
        public const string dtGraphPropertiesUserLines = "UserLines";
        /// <summary>
        /// DateTime cannot be a constant, so this date of 1 January 1901 is a static field instead.
        /// </summary>
        public static DateTime EarliestStockDataDate = new DateTime(1901, 1, 1);
        /// <summary>
        /// Boolean property values are represented by these lowercase strings.
        /// </summary>
        public const string dtTrue = "true";
        public const string dtFalse = "false";
        public static string DefaultXMLDataFilesPath = Application.StartupPath + "\\" + "savedSetting.xml";
    }
}
