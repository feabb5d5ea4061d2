using System;

namespace IndicatorAnalysis.DataDownloader
{
	/// <summary>
	/// EventArgs generated whenever a DataDownloader object has important events
	/// </summary>
	public class EventArgsDataDownloader : EventArgs
	{
		/// <summary>
		/// The event type
		/// </summary>
		private DataDownloaderEventType mEventType;
		/// <summary>
		/// Reserved for <code>DownloadFailed</code> events. The exception generated. Otherwise <code>null</code>
		/// </summary>
		private System.Net.WebException mException;
		/// <summary>
		/// Reserved for single stock events. Stock symbol otherwise <code>null</code>
		/// </summary>
		private string mStockSymbol;

		/// <summary>
		/// Accessor Method for <code>mStockSymbol</code>
		/// </summary>
		public string StockSymbol {get { return mStockSymbol; }}
		/// <summary>
		/// Accessor Method for <code>mEventType</code>
		/// </summary>
		public DataDownloaderEventType EventType { get { return mEventType; } }
		/// <summary>
		/// Accessor Method for <code>mException</code>
		/// </summary>
		public System.Net.WebException WebExceptionData { get { return mException; } }

		/// <summary>
		/// Ctor taking the stock symbol in and the event type
		/// </summary>
		/// <param name="inStockSymbol">Reserved for single stock events. Stock symbol otherwise <code>null</code></param>
		/// <param name="inEventType">Event type</param>
		public EventArgsDataDownloader(string inStockSymbol, DataDownloaderEventType inEventType)
			: this(inStockSymbol, inEventType, null)
		{
		}

		/// <summary>
		/// Ctor taking the stock symbol in and the event type and Exception object
		/// </summary>
		/// <param name="inStockSymbol">Reserved for single stock events. Stock symbol otherwise <code>null</code></param>
		/// <param name="inEventType">Event type</param>
		/// <param name="inException">Exception - for <code>DownloadFailed</code> events and <code>null</code> otherwise</param>
		public EventArgsDataDownloader(string inStockSymbol, DataDownloaderEventType inEventType, System.Net.WebException inException)
		{
			// The exception is kept only for DownloadFailed events and is null otherwise; the
			// symbol is null for events that cover all stocks.
			mStockSymbol = inStockSymbol;
			mEventType = inEventType;
			mException = inException;
		}
	}
}
