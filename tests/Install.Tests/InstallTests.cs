/*
 * Drives whole installs through the installer window and checks the files left in the editor's
 * Effects and Shapes folders and the Documents Palettes folder. Answers are queued before the
 * click or run, because the windows they answer open while PerformClick or Run has not yet
 * returned.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Install.Tests
{
	public class InstallTests : Host
	{
		string Effects(string file = "") { return Path.Combine(Editor, "Effects", file); }
		string Shapes(string file = "") { return Path.Combine(Editor, "Shapes", "ElvoZa", file); }
		string Palettes(string file = "") { return Path.Combine(AppFiles, "Palettes", file); }

		/// <summary>
		/// Writes "old" so a test can tell later whether the installer replaced the file.
		/// </summary>
		string Installed(string file)
		{
			File.WriteAllText(file, "old");
			return file;
		}

		// Accepts the licence and gives the window focus, as a user does before clicking.
		Form1 ReadyToInstall()
		{
			Form1 form = Start();
			Get<CheckBox>(form, "checkBox1").Checked = true;
			Focus(form);
			return form;
		}

		/// <summary>
		/// Alpha2Gray.dll and Small.txt are installed but then unchecked, so they should be deleted
		/// without asking, and the only window is the completion message.
		/// </summary>
		[Fact]
		public void InstallSelectedWritesCheckedItemsWithDependentsAndDeletesUncheckedOnes()
		{
			Directory.CreateDirectory(Effects());
			Installed(Effects("Alpha2Gray.dll"));
			Directory.CreateDirectory(Palettes());
			Installed(Palettes("Small.txt"));
			Form1 form = ReadyToInstall();
			Click(form, "SelectAllLink_LinkClicked");
			Item(form, "Alpha2Gray.dll").Checked = false;
			Item(form, "Small.txt").Checked = false;
			Answer("OK");

			Get<Button>(form, "InstallButton").PerformClick();

			Assert.Equal("Stand-in for BBChart.dll, a file of the pack.\n", File.ReadAllText(Effects("BBChart.dll")));
			// These two libraries are not asked for by name; they come with a checked item that
			// needs them.
			Assert.True(File.Exists(Effects("System.Data.SqlClient.dll")));
			Assert.True(File.Exists(Effects("System.Windows.Forms.DataVisualization.dll")));
			Assert.True(File.Exists(Shapes("1Club.xaml")));
			Assert.True(File.Exists(Palettes("Rainbow.txt")));
			Assert.False(File.Exists(Effects("Alpha2Gray.dll")));
			Assert.False(File.Exists(Palettes("Small.txt")));
			Assert.Single(Seen);
			Assert.Contains("Installation complete.", Seen[0]);
		}

		/// <summary>
		/// Everything should check every item again, even after Select None has cleared them all.
		/// </summary>
		[Fact]
		public void InstallEverythingChecksAllThenInstalls()
		{
			Form1 form = ReadyToInstall();
			Click(form, "SelectNoneLink_LinkClicked");
			Answer("OK");

			Get<Button>(form, "EverythingButton").PerformClick();

			Assert.Equal(97, Checked(form).Count);
			// Effects gets two more files than the 38 items that the Effects link checks.
			Assert.Equal(40, Directory.GetFiles(Effects()).Length);
			Assert.Equal(57, Directory.GetFiles(Shapes()).Length);
			Assert.Equal(2, Directory.GetFiles(Palettes()).Length);
		}

		/// <summary>
		/// The answers run in order: No for BBChart.dll; then the checkbox plus Yes for
		/// Burninate.dll; then OK for the completion message. Calendar.dll is replaced without
		/// asking, so only three windows open.
		/// </summary>
		[Fact]
		public void ExistingFilesAskFirstNoKeepsTheFileYesForAllReplacesTheRest()
		{
			Directory.CreateDirectory(Effects());
			string chart = Installed(Effects("BBChart.dll"));
			string burn = Installed(Effects("Burninate.dll"));
			string calendar = Installed(Effects("Calendar.dll"));
			Form1 form = ReadyToInstall();
			Answer("No", "Do this for all remaining files+Yes", "OK");

			Get<Button>(form, "InstallButton").PerformClick();

			Assert.Equal(3, Seen.Count);
			Assert.Contains("BBChart.dll is already installed", Seen[0]);
			Assert.Contains("Burninate.dll is already installed", Seen[1]);
			Assert.Equal("old", File.ReadAllText(chart));
			// Keeping BBChart.dll also leaves out a library that is written only together with it.
			Assert.False(File.Exists(Effects("System.Data.SqlClient.dll")));
			Assert.NotEqual("old", File.ReadAllText(burn));
			Assert.NotEqual("old", File.ReadAllText(calendar));
		}

		[Fact]
		public void WhileTheEditorRunsInstallWaitsAndCancelInstallsNothing()
		{
			string editor = Path.Combine(Editor, "PaintDotNet");
			// Copies sleep under the name PaintDotNet, so a process with that name runs during the
			// install.
			File.Copy("/bin/sleep", editor);
			Process running = Process.Start(editor, "60");
			try
			{
				Form1 form = ReadyToInstall();
				Answer("Cancel");

				Get<Button>(form, "InstallButton").PerformClick();

				Assert.Single(Seen);
				Assert.Contains("Paint.net is currently running.", Seen[0]);
				// GetFiles throws on a missing folder, so this also needs the Effects folder to
				// exist.
				Assert.Empty(Directory.GetFiles(Effects()));
			}
			finally
			{
				// Killed even when an assert fails, so the process does not outlive the test.
				running.Kill();
			}
		}

		/// <summary>
		/// An empty Seen also shows that the window closed by itself within the minute and opened
		/// nothing.
		/// </summary>
		[Fact]
		public void SilentInstallWithAFlagInstallsThatGroupOnlyAndEnds()
		{
			Directory.CreateDirectory(Effects());
			Installed(Effects("Dream.dll"));
			Form1 form = Start("/silent", "/license", "/shapes");

			Run(form);

			Assert.Equal(57, Directory.GetFiles(Shapes()).Length);
			// The installed Dream.dll is removed because it is not in the group that was named.
			Assert.Empty(Directory.GetFiles(Effects()));
			Assert.False(Directory.Exists(Palettes()) && Directory.GetFiles(Palettes()).Length > 0);
			Assert.Empty(Seen);
		}

		[Fact]
		public void SilentInstallWithNoFlagReinstallsWhatIsThere()
		{
			Directory.CreateDirectory(Effects());
			Installed(Effects("Dream.dll"));
			// The mixed case works because CreateForm lowercases each flag.
			Form1 form = Start("/SILENT", "/License");

			Run(form);

			Assert.Equal(new[] { Effects("Dream.dll") }, Directory.GetFiles(Effects()));
			Assert.NotEqual("old", File.ReadAllText(Effects("Dream.dll")));
			// Shapes must exist but be empty; GetFiles would throw if it were missing.
			Assert.Empty(Directory.GetFiles(Shapes()));
			Assert.Empty(Seen);
		}
	}
}
