using System;
using System.Net;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using IndicatorAnalysisHelper;
using IndicatorAnalysis.IndicatorAnalysisHelper;

namespace IndicatorAnalysis.DataDownloader
{
    public class YahooDataDownloader : IDataDownloader
    {
        #region members
            private const string cHistoricalDataQuery = "http://ichart.finance.yahoo.com/table.csv?s={0}&a={1}&b={2}&c={3}&d={4}&e={5}&f={6}&g=d&ignore=.csv";
            private const string cSymbolsTextFile = "http://www.nysedata.com/nysedata/asp/download.asp?s=txt&prod=Symbols";
            private const string DataDownloaderString = "YahooDataDownloader";
            private const string DesctiptionString = "Retrieves CSV files from http://ichart.finance.yahoo.com";

            private string mXMLDataFilesPath;
            private string mSymbolListXMLFileName;
            private bool mDeleteTempFiles;
            private Dictionary<string, StockData> mAllStockData;
            private DataSet mSymbolsFileDS;
            private DateTime mFromDate;
            private DateTime mToDate;
            private string mTempFilesPath;
            private bool mIsRunning;
            public event DataEventHandler StockDownloadDone;
        #endregion

        #region properties
            /// <summary>
            /// Gets or Sets the path that will contain the XML files of the data
            /// </summary>
            public string XMLDataFilesPath
            {
                set { mXMLDataFilesPath = value; }
                get
                {
                    // The getter creates the folder on first access, so reading the path has a
                    // side effect on disk.
                    if (!Directory.Exists(mXMLDataFilesPath))
                        Directory.CreateDirectory(mXMLDataFilesPath);
                    return mXMLDataFilesPath;
                }
            }

            /// <summary>
            /// Gets or Sets the XML file name  of the symbols names
            /// </summary>
            public string SymbolListXMLFileName
            {
                set { mSymbolListXMLFileName = value; }
                get { return mSymbolListXMLFileName; }
            }

            /// <summary>
            /// Gets or sets the temp files path
            /// </summary>
            public string TempFilesPath
            {
                set { mTempFilesPath = value; }
                get
                {
                    if (!Directory.Exists(mTempFilesPath))
                        Directory.CreateDirectory(mTempFilesPath);
                    return mTempFilesPath;
                }
            }

            /// <summary>
            /// Gets or Sets a boolean value - true = deletes temp files that have been created during the process.
            /// </summary>
            public bool DeleteTempFiles
            {
                set { mDeleteTempFiles = value; }
                get { return mDeleteTempFiles; }
            }

            /// <summary>
            /// Returns an array of all the downloaded stocks
            /// </summary>
            public StockData[] AllStockData
            {
                get
                {
                    // An empty cache returns null, not an empty array.
                    int len = mAllStockData.Count;
                    if (len == 0)
                        return null;
                    else
                    {
                        List<StockData> l = new List<StockData>();
                        foreach (KeyValuePair<string, StockData> kvp in mAllStockData)
                            l.Add(kvp.Value);
                        return l.ToArray();
                    }
                }
            }

            /// <summary>
            /// Gets or Sets the earliest downloaded date. If the date that is set is Sunday, it will be saved as the following monday.
            /// If the date that is set is Saturday - It will be saved as the following monday.
            /// </summary>
            public DateTime FromDate
            {
                set
                {
                    switch (value.DayOfWeek)
                    {
                        case DayOfWeek.Sunday:
                            // Weekend start dates move forward to Monday: a Saturday adds 2 days
                            // and a Sunday adds 1. The time of day is dropped.
                            mFromDate = value.Date.AddDays(1);
                            break;
                        case DayOfWeek.Saturday:
                            mFromDate = value.Date.AddDays(2);
                            break;
                        default:
                            mFromDate = value.Date;
                            break;
                    }
                }
                get { return mFromDate; }
            }

            /// <summary>
            /// Gets or Sets the latest downloaded date. If the date that is set is Sunday, it will be saved as the previous friday.
            /// If the date that is set is Saturday - It will be saved as the previous friday.
            /// </summary>
            public DateTime ToDate
            {
                set
                {
                    switch (value.DayOfWeek)
                    {
                        case DayOfWeek.Sunday:
                            // Weekend end dates move back to Friday: a Sunday subtracts 2 days and
                            // a Saturday subtracts 1.
                            mToDate = value.Date.AddDays(-2);
                            break;
                        case DayOfWeek.Saturday:
                            mToDate = value.Date.AddDays(-1);
                            break;
                        default:
                            mToDate = value.Date;
                            break;
                    }
                }
                get { return mToDate; }
            }

            /// <summary>
            /// Returns the name of a given DataDownloader
            /// </summary>
            public string Name
            {
                get { return DataDownloaderString; }
            }
            /// <summary>
            /// Returns the description of a given DataDownloader
            /// </summary>
            public string Description
            {
                get { return DesctiptionString; }
            }
        #endregion

        #region methods
        /// <summary>
        /// Looks in the local XML files (if exist) for the symbol. If not there, it downloads data from the internet (Yahoo Finance)
        /// </summary>
        /// <param name="symbol">The symbol name</param>
        /// <returns>A StockData object</returns>
        public StockData AddStockData(string symbol)
        {
            if (symbol == null)
                return null; 
            if (symbol == string.Empty)
                return null;

            StockData stockData;

            string filePath = string.Format("{0}\\{1}.xml", XMLDataFilesPath, symbol);
            if (File.Exists(filePath))
            {
                // A cached entry is removed first so the Add further down does not throw on a
                // duplicate key; when no new data is needed the same object is added back.
                bool alreadyDownloaded = mAllStockData.TryGetValue(symbol, out stockData);
                if (alreadyDownloaded)
                    mAllStockData.Remove(symbol);
                else
                    stockData = new StockData(filePath);

                DateTime lastDate = stockData.LastDate;
                DateTime firstDate = stockData.FirstDate;
                bool bNewData = false;

                // If the requested date is later than the file last date - continue downloading
                if (DateTime.Compare(ToDate.Date, lastDate.Date) > 0)
                {
                    lastDate = ToDate;
                    bNewData = true;
                }

                // If the start date is earlier than the file first date - continue downloading
                if (!stockData.IsFromStart)
                {
                    if (DateTime.Compare(FromDate.Date, firstDate.Date) < 0)
                    {
                        firstDate = FromDate;
                        bNewData = true;
                    }
                }
                // A refetch covers the whole widened range, not only the gap, and DownloadData
                // overwrites the symbol's XML file.
                if (bNewData)
                    stockData = DownloadData(symbol, firstDate, lastDate);
            }
            else
            {
                // If not exists, Fetch it from the Internet
                stockData = DownloadData(symbol, FromDate, ToDate);
            }

            // A failed download leaves the symbol out of the cache; the event below reports
            // DownloadFailed for it.
            if (stockData != null)
                mAllStockData.Add(symbol, stockData);
            if (StockDownloadDone != null)
            {
                if (stockData != null)
                    StockDownloadDone(this, new EventArgsDataDownloader(symbol, DataDownloaderEventType.DoneDownloadSingleStock));
                else
                    StockDownloadDone(this, new EventArgsDataDownloader(symbol, DataDownloaderEventType.DownloadFailed));
            }
            return stockData;
        }
        
        /// <summary>
        /// Fetch all the symbols in the symbols array
        /// </summary>
        /// <param name="symbols">The requested symbols</param>
        public void AddStocksData(string[] symbols)
        {
            mIsRunning = true;
            foreach (string symbol in symbols)
            {
                AddStockData(symbol);   
                // Abort only sets this flag, so it takes effect after the current symbol finishes;
                // an aborted run never raises DoneDownloadAllStocks.
                if (!mIsRunning)
                    return;
            }
            if (StockDownloadDone != null)
                StockDownloadDone(this, new EventArgsDataDownloader(string.Empty, DataDownloaderEventType.DoneDownloadAllStocks));
        }

        /// <summary>
        /// Downloads all the instruments in the local symbol file
        /// </summary>
        public void AddStocksDataFromSymbolFile()
        {
            if (!File.Exists(mSymbolListXMLFileName))
            {
                DataSet downloadedSymbols = DownloadNewSymbolFile();
                if (downloadedSymbols == null)
                    return;
                mSymbolsFileDS = downloadedSymbols;
            }
            // An empty DataSet means nothing was loaded yet; the symbol file on disk is read once
            // with its schema. A freshly downloaded set already has a table and skips this.
            if (mSymbolsFileDS.Tables.Count == 0)
                mSymbolsFileDS.ReadXml(mSymbolListXMLFileName, XmlReadMode.ReadSchema);
            DataRowCollection drc = mSymbolsFileDS.Tables[0].Rows;
            string[] symobls = new string[drc.Count];
            // Reads the symbols names to an array
            for (int i = 0; i < drc.Count; i++)
                symobls[i] = drc[i][0].ToString();
            // start reading
            AddStocksData(symobls);
        }
        
        /// <summary>
        /// Starts the local symbols file
        /// </summary>
        /// <returns>A Dataset object that contains a DataTable</returns>
        public DataSet DownloadNewSymbolFile()
        {
            // The download goes to a temp file beside the symbol list, and that file is deleted
            // after parsing.
            string tempOutputFileName = mSymbolListXMLFileName + ".tmp";
            WebClient web;
            try
            {
                web = new WebClient();
                web.DownloadFile(cSymbolsTextFile, tempOutputFileName);
            }
            catch
            {
                if (StockDownloadDone != null)
                    StockDownloadDone(this, new EventArgsDataDownloader(string.Empty, DataDownloaderEventType.DownloadFailed));
                return null;
            }

            StreamReader sr = new StreamReader(tempOutputFileName);
            // Create new String columns and define than to the DataTable
            DataColumn dC = new DataColumn("Symbol", typeof(System.String));
            dC.AllowDBNull = false;
            DataTable dT = new DataTable();
            dT.Columns.Add(dC);
            dC = new DataColumn("Description", typeof(System.String));
            dC.AllowDBNull = true;
            dT.Columns.Add(dC);

            string value;
            string[] row;
            DataRow dataRow;
            while ((value = sr.ReadLine()) != null)
            {   
                // Split the contents of the text file
                row = value.Split('|');
                // Remove unvalid symbols - that contains a white space - and lines without the
                // description field
                if (row.Length > 2 && row[0].IndexOf(' ') < 0)
                {
                    // If all is ok - put the data into the dataSet
                    dataRow = dT.NewRow();
                    dataRow[0] = row[0];
                    dataRow[1] = row[2];
                    dT.Rows.Add(dataRow);
                }
            }
            sr.Close();
            // File downloaded completely, add it to the DataSet
            File.Delete(tempOutputFileName);
            // The old table is dropped before the new one is added, so Tables[0] is always the
            // newest list.
            mSymbolsFileDS.Clear();
            mSymbolsFileDS.Tables.Clear();     // new file - remove old table
            mSymbolsFileDS.Tables.Add(dT);
            // Write the symbols file to the local drive
            mSymbolsFileDS.WriteXml(mSymbolListXMLFileName, XmlWriteMode.WriteSchema);

            if (StockDownloadDone != null)
                StockDownloadDone(this, new EventArgsDataDownloader(string.Empty, DataDownloaderEventType.DoneNewSymbolFile));
            Logger.AddToLog(DataDownloaderString, "Got new symbols file");
            return mSymbolsFileDS;
        }

        /// <summary>
        /// Scans the local disk for stock data
        /// </summary>
        public void AddAllLocalData()
        {
            if (!Directory.Exists(XMLDataFilesPath))
                return;
            string[] files = Directory.GetFiles(XMLDataFilesPath, "*.xml");
            StockData tempStockData;
            foreach (string file in files)
            {
                tempStockData = new StockData(file);
                // Make sure we're not duplicating
                if (!mAllStockData.ContainsKey(tempStockData.Symbol))
                    mAllStockData.Add(tempStockData.Symbol, tempStockData);
            }
        }

        /// <summary>
        /// Converts the XML files that are in memory to CSV files - of the same structure of the text files from the Internet
        /// </summary>
        /// <param name="targetDirectory">The path to export the files to.</param>
        public void ExportAllStocksFromMemory(string targetDirectory)
        {
            foreach (KeyValuePair<string, StockData> kvp in mAllStockData)
            {
                WriteCSV(kvp.Value.StockDataRegular, kvp.Key, targetDirectory);
                if (StockDownloadDone != null)
                    StockDownloadDone(this, new EventArgsDataDownloader(string.Empty, DataDownloaderEventType.DoneExportSingleStock));
            }
            if (StockDownloadDone != null)
                StockDownloadDone(this, new EventArgsDataDownloader(string.Empty, DataDownloaderEventType.DoneExportAllStocks));
        }

        /// <summary>
        /// Converts the local XML files to CSV files - of the same structure of the text files from the Internet
        /// </summary>
        /// <param name="targetDirectory">The path to export the files to.</param>
        public void ExportAllStocksFromLocalFiles(string targetDirectory)
        {
            // Every file in the folder is tried, not only XML ones; unreadable files are logged
            // and skipped without raising FileExported.
            string[] filesInDirectory = Directory.GetFiles(XMLDataFilesPath);
            DataTable dt;
            bool success;
            foreach (string fileName in filesInDirectory)
            {
                dt = new DataTable();
                success = true;
                try
                {
                    dt = new StockData(fileName).StockDataRegular;
                }
                catch
                {
                    success = false;
                    Logger.AddToLog(DataDownloaderString, "Error in reading file " + fileName);
                }
                if (success)
                {
                    // The CSV is named after the symbol, which names the XML file too.
                    WriteCSV(dt, Path.GetFileNameWithoutExtension(fileName), targetDirectory);
                    if (StockDownloadDone != null)
                        StockDownloadDone(this, new EventArgsDataDownloader(string.Empty, DataDownloaderEventType.DoneExportSingleStock));
                }
            }
            if (StockDownloadDone != null)
                StockDownloadDone(this, new EventArgsDataDownloader(string.Empty, DataDownloaderEventType.DoneExportAllStocks));
        }

        /// <summary>
        /// Stops the current process
        /// </summary>
        public void Abort()
        {   
            mIsRunning = false;
        }
        #endregion

        #region ctor
        public YahooDataDownloader()
        {
            // The range defaults to the configured earliest date through today; these fields are
            // set directly, so the weekend adjustment in the setters is not applied here.
            mToDate = DateTime.Now.Date;
            mFromDate = ConstsDataDownloader.EarliestStockDataDate;
            mDeleteTempFiles = true;
            mSymbolListXMLFileName = ConstsDataDownloader.DefaultSymbolListXMLFileName;
            mXMLDataFilesPath = ConstsDataDownloader.DefaultXMLDataFilesPath;
            mTempFilesPath = ConstsDataDownloader.DefaultTempFilesPath;
            mSymbolsFileDS = new DataSet();
            mAllStockData = new Dictionary<string, StockData>();
        }
        #endregion ctor

        #region private methods
        /// <summary>
        /// Downloads a csv file from the Internet and write it to an XML file
        /// </summary>
        /// <param name="symbol">The requested symbol</param>
        private StockData DownloadData(string symbol, DateTime fromDate, DateTime toDate)
        {
            bool downLoadSucceeded = true;
            // The query takes a zero-based month, so January is sent as 0 and December as 11. Day
            // and year are sent unchanged.
            string yQuery = string.Format(cHistoricalDataQuery,
                symbol.ToUpper(),
                fromDate.Month - 1,
                fromDate.Day,
                fromDate.Year,
                toDate.Month - 1,
                toDate.Day,
                toDate.Year);
            // There is one temp CSV per symbol; it is deleted before the download so a failed
            // download cannot leave an earlier file for ReadCSV.
            string tempFileName = TempFilesPath + "\\" + symbol + ".csv";
            try
            {
                //Delete the existing file if exists
                File.Delete(tempFileName);
                WebClient wc = new WebClient();
                wc.DownloadFile(yQuery, tempFileName);
            }
            catch (IOException ioe)
            {
                downLoadSucceeded = false;
                Logger.AddToLog(string.Format("Failed DownloadData: symbol={0}, from={1}, to={2}, exception={3}", symbol,
                    fromDate.ToShortDateString(), toDate.ToShortDateString(), ioe.StackTrace));
            }
            catch (WebException nde)
            {
                downLoadSucceeded = false;
                Logger.AddToLog(string.Format("Failed DownloadData: symbol={0}, from={1}, to={2}, exception={3}", symbol,
                    fromDate.ToShortDateString(), toDate.ToShortDateString(), nde.StackTrace));
            }
            if (downLoadSucceeded)
            {
                DataSet dS = new DataSet();
                DataTable regularTable;
                DataTable adjustedTable;
                DateTime[] splitDates;
                ReadCSV(tempFileName, symbol, out regularTable, out adjustedTable, out splitDates);
                DateTime downloadTime = DateTime.Now;
                // Add extended properties
                dS.ExtendedProperties.Add("FileDownloadTime", downloadTime.ToString());
                // Rows[0] and the last row must exist; an empty CSV with only a header throws here
                // rather than returning null.
                DateTime firstDate = (DateTime)regularTable.Rows[0][0];
                int lastRow = regularTable.Rows.Count -1;
                DateTime lastDate = (DateTime)regularTable.Rows[lastRow][0];
                bool isFromStart;
                // IsFromStart is true when the last downloaded row is later than the configured
                // FromDate. AddStockData reads this flag and, when it is true, never widens the
                // range backwards again.
                if (DateTime.Compare(lastDate.Date, FromDate.Date) > 0)
                {
                    dS.ExtendedProperties.Add("IsFromStart", "true");
                    isFromStart = true;
                }
                else
                {
                    dS.ExtendedProperties.Add("IsFromStart", "false");
                    isFromStart = false;
                }

                int i = 0;
                string sSplitDates = "";
                // This joins the split dates with commas and no trailing comma; after the loop, i
                // points at the last element.
                for (; i < splitDates.Length - 1; i++)
                    sSplitDates += splitDates[i].ToShortDateString() + ",";
                if (splitDates.Length > 0)
                    sSplitDates += splitDates[i].ToShortDateString();
                dS.ExtendedProperties.Add("Symbol", symbol);
                // FirstDate is stored from lastDate and LastDate from firstDate, and the StockData
                // below receives them in the same order; StockData.FirstDate and LastDate reflect
                // this order when AddStockData compares them to FromDate and ToDate.
                dS.ExtendedProperties.Add("FirstDate", lastDate.ToShortDateString());
                dS.ExtendedProperties.Add("LastDate", firstDate.ToShortDateString());
                dS.ExtendedProperties.Add("SplitDates", sSplitDates);

                dS.Tables.Add(regularTable);
                dS.Tables.Add(adjustedTable);
                // Write the downloaded csv file to the defined local folder as a XML file
                dS.WriteXml(XMLDataFilesPath + "\\" + symbol + ".xml", XmlWriteMode.WriteSchema);
                // Delete temp file if necessary
                if (mDeleteTempFiles)
                    File.Delete(tempFileName);
                // Write to log
                Logger.AddToLog(string.Format("Successfully downloaded: symbol={0}, from={1}, to={2}", symbol, 
                    fromDate.ToShortDateString(), toDate.ToShortDateString()));
                return new StockData(regularTable, adjustedTable, splitDates, symbol, lastDate,
                    firstDate, isFromStart, downloadTime);
            }
            return null;
        }

        private void ReadCSV(string fileName, string symbol, out DataTable stockTable, out DataTable adjustedStockTable, out DateTime[] splitDates)
        {
            // Create new columns and define than to the DataTable
            stockTable = new DataTable("Regular");
            adjustedStockTable = new DataTable("Adjusted");
            DataColumn dC = new DataColumn("Date", typeof(System.DateTime));
            dC.AllowDBNull = false;
            stockTable.Columns.Add(dC);

            dC = new DataColumn("Date", typeof(System.DateTime));
            dC.AllowDBNull = false;
            adjustedStockTable.Columns.Add(dC);

            dC = new DataColumn("Open", typeof(System.Double));
            stockTable.Columns.Add(dC);

            dC = new DataColumn("Open", typeof(System.Double));
            adjustedStockTable.Columns.Add(dC);

            dC = new DataColumn("High", typeof(System.Double));
            stockTable.Columns.Add(dC);

            dC = new DataColumn("High", typeof(System.Double));
            adjustedStockTable.Columns.Add(dC);

            dC = new DataColumn("Low", typeof(System.Double));
            stockTable.Columns.Add(dC);

            dC = new DataColumn("Low", typeof(System.Double));
            adjustedStockTable.Columns.Add(dC);

            dC = new DataColumn("Close", typeof(System.Double));
            stockTable.Columns.Add(dC);

            dC = new DataColumn("Close", typeof(System.Double));
            adjustedStockTable.Columns.Add(dC);

            dC = new DataColumn("Volume", typeof(System.Int64));
            stockTable.Columns.Add(dC);

            dC = new DataColumn("Volume", typeof(System.Int64));
            adjustedStockTable.Columns.Add(dC);

            dC = new DataColumn("AdjClose", typeof(System.Double));
            stockTable.Columns.Add(dC);

            dC = new DataColumn("AdjClose", typeof(System.Double));
            adjustedStockTable.Columns.Add(dC);

            // Read the csv line by line
            StreamReader sr = new StreamReader(fileName);
            // Reads the header row - not usefull
            sr.ReadLine();
            DataRow dataRow;
            DataRow adjustedDataRow;

            string value;
            string[] row;
            double temp = 1;
            double dOpen, dHigh, dLow, dClose;
            DateTime date;
            Int64 lVolume;
            List<DateTime> lstSplitDates = new List<DateTime>();
            // While there are more lines in the textfile
            while ((value = sr.ReadLine()) != null)
            {   // Split the contents of the text file
                row = value.Split(',');

                dataRow = stockTable.NewRow();            
                date = DateTime.Parse(row[0]);
                // The prices are written with a decimal point, whatever the local culture.
                dOpen = double.Parse(row[1], CultureInfo.InvariantCulture);
                dHigh = double.Parse(row[2], CultureInfo.InvariantCulture);
                dLow = double.Parse(row[3], CultureInfo.InvariantCulture);
                dClose = double.Parse(row[4], CultureInfo.InvariantCulture);
                lVolume = Int64.Parse(row[5]);
                double dAdjClose = double.Parse(row[6], CultureInfo.InvariantCulture);

                dataRow[0] = date;
                dataRow[1] = dOpen;
                dataRow[2] = dHigh;
                dataRow[3] = dLow;
                dataRow[4] = dClose;
                dataRow[5] = lVolume;
                dataRow[6] = dAdjClose;

                stockTable.Rows.Add(dataRow);
                
                // A split is recorded whenever the rounded Close/AdjClose ratio changes from the
                // last recorded one; temp starts at 1, so a first row with ratio 2.0 records a
                // split on that date and later rows divide by 2.0 until the rounded ratio moves
                // again.
                if (Math.Round(dClose / dAdjClose) != Math.Round(temp))
                {
                    temp = dClose / dAdjClose;
                    lstSplitDates.Add(date);
                }
                adjustedDataRow = adjustedStockTable.NewRow();
                adjustedDataRow[0] = date;
                // Adjusted prices are raw prices divided by the current ratio, rounded to 2
                // decimals; Open 50.00 with ratio 2.0 gives 25.00. Volume and AdjClose are copied
                // unchanged.
                adjustedDataRow[1] = Math.Round(dOpen / temp, 2);
                adjustedDataRow[2] = Math.Round(dHigh / temp, 2);
                adjustedDataRow[3] = Math.Round(dLow / temp, 2);
                adjustedDataRow[4] = Math.Round(dClose / temp, 2);
                adjustedDataRow[5] = lVolume;
                adjustedDataRow[6] = dAdjClose;
                adjustedStockTable.Rows.Add(adjustedDataRow);
            }
            sr.Close();
            splitDates = lstSplitDates.ToArray();
        }

        /// <summary>
        /// Writes a DataTable - in the format the R/S file is written
        /// </summary>
        /// <param name="dt">The DataTable</param>
        /// <param name="symbol">The stock symbol, which names the file</param>
        /// <param name="targetDirectory">The directory to write to</param>
        private void WriteCSV(DataTable dt, string symbol, string targetDirectory)
        {
            // Create directory if not exist
            if(!Directory.Exists(targetDirectory))
                Directory.CreateDirectory(targetDirectory);

            // The file is named after the stock's symbol, so each stock gets its own CSV.
            string filePath = string.Format("{0}\\{1}.csv", targetDirectory, symbol);
            StreamWriter sw = new StreamWriter(filePath);
            // This will write the same headers as the Text files from the Internet.
            sw.WriteLine("Date,Open,High,Low,Close,Volume,Adj. Close*"); 
            DataRowCollection rows = dt.Rows;
            foreach (DataRow r in rows)
            {
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6}",
                    ((DateTime)r[0]).ToShortDateString(),
                    r[1], r[2], r[3], r[4], r[5], r[6]));
             }
            sw.Close();
        }

        #endregion

        public override string ToString()
        {
            return Name;
        }
    }
}
