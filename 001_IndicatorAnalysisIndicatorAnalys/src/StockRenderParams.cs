/*
 * Bundles everything needed to draw one stock graph into one object whose values are fixed once
 * constructed: the price data, its indicators, the graph type, the date range and the display
 * flags. The constructor copies each argument into a private field, and the properties only read
 * them back. There are no setters and no checks, so null data or a FromDate later than ToDate pass
 * through unchanged.
 */
using System;
using IndicatorAnalysisHelper;
using IndicatorAnalysis.Indicators;
using IndicatorAnalysis.IndicatorAnalysisHelper;

namespace IndicatorAnalysis.IndicatorAnalysisApp
{
    public class StockRenderParams
    {
        /// <summary>
        /// These initial values are always replaced, because the single constructor assigns every
        /// field.
        /// </summary>
        private StockData mStockData = null;
        private IIndicator[] mIndicators = null;
        private GraphType mGraphType;
        private DateTime mToDate;
        private DateTime mFromDate;
        private bool mUseDateLimits = false;
        private bool mIsZoomMode = false;
        private bool mUseTradeVolume = false;
        private bool mIsAdjusted = false;

        public StockRenderParams(
            StockData stockData,
            IIndicator[] indicators,
            GraphType graphType,
            DateTime fromDate,
            DateTime toDate,
            bool useDateLimits,
            bool useTradeVolume,
            bool isAdjusted,
            bool isZoomMode)
        {
            mStockData = stockData;
            mIndicators = indicators;
            mGraphType = graphType;
            mToDate = toDate;
            mFromDate = fromDate;
            mUseDateLimits = useDateLimits;
            mUseTradeVolume = useTradeVolume;
            mIsAdjusted = isAdjusted;
            mIsZoomMode = isZoomMode;
        }

        public StockData StockData
        {
            get { return mStockData; }
        }

        /// <summary>
        /// Returns the very array passed to the constructor, not a copy, so changes to its elements
        /// are seen by every holder of these parameters.
        /// </summary>
        public IIndicator[] Indicators
        {
            get { return mIndicators; }
        }

        public GraphType StockGraphType
        {
            get { return mGraphType; }
        }

        public DateTime ToDate
        {
            get { return mToDate; }
        }

        public DateTime FromDate
        {
            get { return mFromDate; }
        }

        public bool UseDateLimits
        {
            get { return mUseDateLimits; }
        }

        public bool IsZoomMode
        {
            get { return mIsZoomMode; }
        }

        public bool UseTradeVolume
        {
            get { return mUseTradeVolume; }
        }

        public bool IsAdjusted
        {
            get { return mIsAdjusted; }
        }
    }
}
