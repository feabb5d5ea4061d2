using System;
using System.IO;

namespace IndicatorAnalysis.IndicatorAnalysisHelper
{
	/// <summary>
	/// Very simple logger - very primitive singleton class
	/// </summary>
	public class Logger : IDisposable
	{
		private StreamWriter mLogFile;
		/// <summary>
		/// The single shared instance; all static logging calls go through it and do nothing while
		/// it is null.
		/// </summary>
		private static Logger mLogger;

		private Logger(){}

		/// <summary>
		/// Inits the logger
		/// </summary>
		/// <param name="fileName">required</param>
		/// <param name="append">true--> append to an existing file, false: overwrite the existing file</param>
		public static void InitLogger(string fileName, bool append)
		{
			//So we never have more than one logger
			if( mLogger != null)
				mLogger.close();

			// Any earlier logger has been closed above, so only one file is ever held open.
			mLogger = new Logger();
			if (append)
			{
				mLogger.mLogFile = File.AppendText(fileName);
				// The separator marks where a new session starts in an appended file.
				mLogger.mLogFile.WriteLine("============================");
			}
			else
			{
				mLogger.mLogFile = File.CreateText(fileName);
			}
						
			// Every line is flushed at once, so the log survives a crash without a final close.
			mLogger.mLogFile.AutoFlush = true;
			mLogger.mLogFile.WriteLine("Starting log at " + DateTime.Now.ToString());
		}

		/// <summary>
		/// Add another line to the log
		/// </summary>
		/// <param name="line"></param>
		public static void AddToLog(string line)
		{
			if (mLogger != null)
			{
				mLogger.mLogFile.WriteLine("{0} {1}: {2}",
					DateTime.Now.ToShortDateString(),
					DateTime.Now.ToShortTimeString(),
					line);
			}
		}

		/// <summary>
		/// Add another line to the log
		/// </summary>
		/// <param name="component">name of the component that is logging</param>
		/// <param name="line"></param>
		public static void AddToLog(string component, string line)
		{
			if (mLogger != null)
			{
				mLogger.mLogFile.WriteLine("{0} {1} ({2}): {3}",
					DateTime.Now.Date.ToShortDateString(),
					DateTime.Now.ToShortTimeString(),
					component,
					line);
			}
		}

		/// <summary>
		/// Closes the log
		/// </summary>
		private void close()
		{
			// The closing line must be written before the stream is closed.
			mLogger.mLogFile.WriteLine("Closing log at " + DateTime.Now.ToString());
			try
			{
				mLogger.mLogFile.Close();
			}
			catch{}

			// Dispose closes the stream a second time; any error from this call is not caught.
			mLogger.Dispose();
		}

		#region IDisposable Members

		public void Dispose()
		{
			mLogFile.Close();
		}

		#endregion

		/// <summary>
		/// Closes the log
		/// </summary>
		public static void Close()
		{
			// Safe to call before InitLogger or again; it does nothing when no logger exists.
			if (mLogger != null)
			{
				mLogger.close();
				mLogger = null;
			}
		}
	}
}
