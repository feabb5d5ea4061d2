/*
 * Drives the help screen through the main form's private menu handlers, reached by reflection
 * through the App helpers. It clicks link labels the way a user would and checks which controls
 * each topic leaves visible. It also checks that the indicator links start a browser process with
 * the right pages, and that the About dialog shows the name and version and then closes. All three
 * tests open their own forms from the shared App.Main and close them again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IndicatorAnalysis.IndicatorAnalysisApp;
using Xunit;

namespace IndicatorAnalysis.Tests
{
	public class HelpTests
	{
		static HelpScreen OpenContents()
		{
			App.Call(App.Main, "contentsToolStripMenuItem_Click", null, EventArgs.Empty);
			// Last() takes the most recently opened help screen, so one left open by an earlier
			// test is not picked up.
			return Application.OpenForms.OfType<HelpScreen>().Last();
		}

		static void Click(HelpScreen help, string link)
		{
			LinkLabel label = App.Get<LinkLabel>(help, link);
			// OnLinkClicked is protected, so it is invoked by reflection with the label's first
			// link. This raises LinkClicked just as a real click does.
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
		}

		static string[] Shown(HelpScreen help)
		{
			// Lists the visible direct children, leaving out Panels, by name in ordinal order so
			// that control order does not matter. Ordinal order puts upper case before lower case,
			// so "lbMainlContinue7" sorts before "lblMainContinue5".
			return help.Controls.Cast<Control>().Where(c => c.Visible && !(c is Panel)).Select(c => c.Name).OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}

		[Fact]
		public void EachTopicShowsItsOwnTextAndNoOther()
		{
			HelpScreen help = OpenContents();
			Assert.Equal(new[] { "lblGeneral" }, Shown(help));

			string[] main = { "lblMainContinue", "lblMainContinue2", "lblMainContinue3", "lblMainScreen", "linkDataDownloader", "linkFile", "linkIndicator", "linkTabs" };
			string[] tabs = { "labelTabsArea", "labelTabsArea2", "labelTabsArea3", "labelTabsArea4", "labelTabsArea5", "labelTabsArea6", "labelTabsArea7", "labelTabsArea8", "labelTabsArea9" };
			string[] indicators = { "labelIndicators", "labelIndicators2", "linkMomentum", "linkMovingAverages", "linkROC" };
			// This is a list rather than a dictionary because linkMain repeats. Going back to the
			// main topic between the others checks that each topic hides the controls of the one
			// before it.
			var topics = new List<KeyValuePair<string, string[]>>
			{
				new KeyValuePair<string, string[]>("linkMain", main),
				new KeyValuePair<string, string[]>("linkFile", new[] { "labelDataDownLoaderDisplay", "labelDataDownloader", "labelGeneral", "labelGeneralDisplay", "labelOptions", "lbMainlContinue7", "lblMainContinue5", "lblMainContinue6", "lblMainContinue8" }),
				new KeyValuePair<string, string[]>("linkMain", main),
				new KeyValuePair<string, string[]>("linkDataDownloader", new[] { "labelDataDown", "labelDataDown2", "labelDataDown3", "labelDataDown4" }),
				new KeyValuePair<string, string[]>("linkMain", main),
				new KeyValuePair<string, string[]>("linkTabs", tabs),
				new KeyValuePair<string, string[]>("linkMain", main),
				new KeyValuePair<string, string[]>("linkIndicator", indicators),
				new KeyValuePair<string, string[]>("linkTabsArea", tabs),
				new KeyValuePair<string, string[]>("linkIndicators", indicators),
				new KeyValuePair<string, string[]>("linkContact", new[] { "linkEmail", "linkEmail2" }),
				new KeyValuePair<string, string[]>("linkGeneral", new[] { "lblGeneral" }),
			};
			foreach (KeyValuePair<string, string[]> topic in topics)
			{
				Click(help, topic.Key);
				Assert.Equal(topic.Value, Shown(help));
				// A topic passes only if every control it shows also has non-empty text.
				Assert.All(topic.Value, name => Assert.NotEmpty(help.Controls[name].Text));
			}
			help.Close();
		}

		[Fact]
		public void IndicatorLinksOpenTheirPagesInTheBrowser()
		{
			string dir = Path.Combine(App.Dir, "browser");
			string opened = Path.Combine(dir, "opened.txt");
			Directory.CreateDirectory(dir);
			// Writes a shell script named IExplore.exe that appends its arguments as one line to
			// opened.txt, so each launched page can be read back afterwards.
			File.WriteAllText(Path.Combine(dir, "IExplore.exe"), "#!/bin/sh\necho \"$@\" >> " + opened + "\n");
			Process.Start("chmod", "+x " + Path.Combine(dir, "IExplore.exe")).WaitForExit();
			// Puts the script's folder ahead of the rest of PATH, so a lookup of IExplore.exe by
			// name finds the script first.
			Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
			HelpScreen help = OpenContents();
			Click(help, "linkIndicators");

			foreach (string link in new[] { "linkROC", "linkMovingAverages", "linkMomentum" })
				Click(help, link);
			// The launched processes run on their own, so this polls every 100 ms, up to about 10
			// seconds, until three lines have arrived.
			for (int wait = 0; wait < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 3); wait++)
				Thread.Sleep(100);

			// The lines are sorted before comparing, because the three processes may write in any
			// order.
			Assert.Equal(new[] { "http://stockcharts.com/education/IndicatorAnalysis/indic_ROC.htm", "http://stockcharts.com/education/IndicatorAnalysis/indic_movingAvg.html", "http://www.metaquotes.net/techanalysis/indicators/momentum" },
				File.ReadAllLines(opened).OrderBy(l => l, StringComparer.Ordinal));
			help.Close();
		}

		[Fact]
		public void AboutShowsTheNameAndVersionAndCloses()
		{
			string text = null;
			// Answering runs the handler on the HelpAbout dialog that the last argument opens. The
			// labels are read before OK is clicked, because the click closes the dialog.
			App.Answering("HelpAbout", form =>
			{
				text = App.Get<Label>(form, "labelName").Text + " " + App.Get<Label>(form, "labelVersion").Text;
				App.Get<Button>(form, "buttonOk").PerformClick();
			}, () => App.Call(App.Main, "aboutToolStripMenuItem_Click", null, EventArgs.Empty));
			Assert.Equal("Indicator Analysis Version 1.0.0", text);
		}
	}
}
