/*
 * Opens the preferences dialog modally through App.Answering, changes its controls and leaves it
 * with OK or Cancel. A fresh OptionsForm then shows what was kept in the settings file. The tests
 * check that OK saves the values and the downloader picks them up, that Cancel restores the
 * earlier values, and that an older saved ToDate becomes today when auto-update is on. The last
 * test checks that the chosen log file receives the program's lines until the main form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IndicatorAnalysis.DataDownloader;
using IndicatorAnalysis.IndicatorAnalysisApp;
using IndicatorAnalysis.IndicatorAnalysisHelper;
using Xunit;

namespace IndicatorAnalysis.Tests
{
	public class PreferencesTests
	{
		public PreferencesTests()
		{
			// Each test runs only once the shared main form is available.
			Assert.NotNull(App.Main);
		}

		/// <summary>
		/// Shows the preferences dialog, changes it and leaves it with the button.
		/// </summary>
		static void Preferences(OptionsForm options, Action<Form> change, string button)
		{
			App.Answering("OptionsForm", form =>
			{
				change(form);
				App.Get<Button>(form, button).PerformClick();
			}, () => options.ShowDialog());
		}

		[Fact]
		public void OkWritesTheSettingsThatTheNextStartReadsBack()
		{
			string data = Path.Combine(App.Dir, "OtherData");
			Preferences(new OptionsForm(), form =>
			{
				App.Get<TextBox>(form, "textBoxXMLFiles").Text = data;
				App.Get<CheckBox>(form, "checkBoxUpdateToDate").Checked = false;
				App.Get<DateTimePicker>(form, "dateTimePickerFrom").Value = new DateTime(2026, 1, 5);
				App.Get<DateTimePicker>(form, "dateTimePickerTo").Value = new DateTime(2026, 11, 30);
				App.Get<CheckBox>(form, "checkBoxWarnMultipleRender").Checked = false;
				// Choosing the new-file button is what makes GeneralAppendToLogFile read back as
				// false.
				App.Get<RadioButton>(form, "radioButtonNewFile").Checked = true;
			}, "buttonOk");
			// Once the modal dialog has closed, the main form must be enabled again.
			Assert.True(App.Main.Enabled);
			Assert.True(File.Exists(AppConsts.SettingsFileName));

			OptionsForm next = new OptionsForm();
			Assert.Equal(data, next.DataDownloaderXMLDataFilesPath);
			Assert.Equal(new DateTime(2026, 11, 30), next.DataDownloaderToDate);
			Assert.False(next.ShouldWarnMultipleRender);
			Assert.False(next.GeneralAppendToLogFile);
			Assert.Equal(data, next.DataDownloader.XMLDataFilesPath);
			Assert.Equal(new DateTime(2026, 1, 5), next.DataDownloader.FromDate);
			Assert.Equal(new DateTime(2026, 11, 30), next.DataDownloader.ToDate);
		}

		[Fact]
		public void AutoUpdateMakesAnOlderToDateTodayAndCancelKeepsTheOldValues()
		{
			OptionsForm options = new OptionsForm();
			string path = options.DataDownloaderXMLDataFilesPath;
			Preferences(options, form =>
			{
				App.Get<CheckBox>(form, "checkBoxUpdateToDate").Checked = true;
				// Apply stores the auto-update choice. The path typed afterwards is then thrown
				// away by Cancel.
				App.Get<Button>(form, "buttonApply").PerformClick();
				App.Get<TextBox>(form, "textBoxXMLFiles").Text = Path.Combine(App.Dir, "Cancelled");
			}, "buttonCancel");
			Assert.Equal(path, options.DataDownloaderXMLDataFilesPath);
			Assert.Equal(path, options.DataDownloader.XMLDataFilesPath);

			// Replaces the saved ToDate with an older date. Because auto-update was applied as on,
			// the next form loads today in its place.
			File.WriteAllText(AppConsts.SettingsFileName, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(AppConsts.SettingsFileName), "<ToDate>[^<]*</ToDate>", "<ToDate>2026-11-02T00:00:00</ToDate>"));
			OptionsForm next = new OptionsForm();
			Assert.Equal(DateTime.Today, next.DataDownloaderToDate);
			Assert.Equal(path, next.DataDownloaderXMLDataFilesPath);
		}

		[Fact]
		public void TheChosenLogFileGetsTheProgramsLinesUntilExit()
		{
			string log = Path.Combine(App.Dir, "chosen.log");
			Preferences(new OptionsForm(), form =>
			{
				App.Get<CheckBox>(form, "checkBoxKeepLog").Checked = true;
				App.Get<RadioButton>(form, "radioButtonAppend").Checked = true;
				App.Get<TextBox>(form, "textBoxLogFileName").Text = log;
			}, "buttonOk");
			Assert.True(new OptionsForm().GeneralUseLogFile);
			// The download of INIT has to write its success line into the chosen log before the
			// main form closes it.
			App.StartPriceServer();
			IDataDownloader downloader = new YahooDataDownloader();
			downloader.XMLDataFilesPath = Path.Combine(App.Dir, "LogData");
			downloader.AddStockData("INIT");

			// Calls the main form's closing handler with null arguments, which writes "Closing log
			// at" and ends the log.
			App.Call(App.Main, "IndicatorAnalysisMainForm_FormClosing", null, null);
			// The program has ended its log: logging or closing again does nothing, and the tests
			// go on without one.
			Logger.AddToLog("after the end");
			Logger.Close();

			string text = File.ReadAllText(log);
			Assert.Contains("Successfully downloaded: symbol=INIT", text);
			Assert.Contains("Closing log at", text);
		}
	}
}
