/*
 * Checks what the installer does while it is built: the list it fills, the version check against
 * PaintDotNet.exe, the registry lookup of the editor folder and the update file. The windows from
 * these checks open inside Start, so their answers are queued first.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Install.Tests
{
	public class StartTests : Host
	{
		[Fact]
		public void StartListsTheItemsInTheirGroupsAllCheckedOnAFirstInstall()
		{
			Form1 form = Start();
			form.Show();

			// Nothing is installed yet, so every item starts checked.
			Assert.Equal(97, Get<ListView>(form, "PluginListView").Items.Count);
			Assert.Equal(97, Checked(form).Count);
			Assert.Equal("Effects - Render", Item(form, "BBChart.dll").Group.Header);
			Assert.Equal("Palettes", Item(form, "Rainbow.txt").Group.Header);
			Assert.Equal("Shapes", Item(form, "1Club.xaml").Group.Header);
			Assert.False(Get<LinkLabel>(form, "SelectFileTypesLink").Visible);
			Assert.True(Get<LinkLabel>(form, "SelectEffectsLink").Visible);
			Assert.True(Get<LinkLabel>(form, "SelectShapesLink").Visible);
			Assert.True(Get<LinkLabel>(form, "SelectPalettesLink").Visible);
			Assert.True(Get<Button>(form, "DonateButton").Visible);
			// Seen is empty, so neither the version check nor the update check opened a window.
			Assert.Empty(Seen);
		}

		[Fact]
		public void EditorWithoutPaintDotNetExeFailsTheVersionCheckRetryAsksAgainAbortCloses()
		{
			// With no file to read, the version shows as 0.0 and the check fails.
			File.Delete(Path.Combine(Editor, "PaintDotNet.exe"));
			// Retry runs the check again and shows the same message; Abort then closes the
			// installer.
			Answer("Retry", "Abort");

			Form1 form = Start();
			Run(form);

			Assert.Equal(2, Seen.Count);
			Assert.All(Seen, text => Assert.Contains("requires paint.net version 5.13 or greater.\n\nYour paint.net version is 0.0.", text));
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void NoEditorInTheRegistryPlusIgnoreSwitchesToStoreMode()
		{
			// Without the key, the editor folder can't be found, so two windows open before the
			// store box is checked.
			Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Paint.NET");
			Answer("OK", "Ignore");

			Form1 form = Start();

			Assert.Contains("can't find classic Paint.NET", Seen[0]);
			Assert.Contains("trouble locating Paint.NET", Seen[1]);
			Assert.Equal(2, Seen.Count);
			Assert.True(Get<CheckBox>(form, "cbStoreVersion").Checked);
		}

		[Fact]
		public void UpdateFileWithAnotherVersionOffersTheDownloadAndYesCloses()
		{
			// The versions.txt file next to the tests names a newer version, so the installer
			// offers it; No lets the installer go on starting.
			File.WriteAllText(UpdateFile, File.ReadAllText(Path.Combine(Bin, "versions.txt")));
			Answer("No");

			Start();

			Assert.Single(Seen);
			Assert.Contains("Would you like to download v6.12?", Seen[0]);

			// Yes closes the installer once it is shown; the address here is no web address, so
			// nothing is opened.
			File.WriteAllText(UpdateFile, "4;6.12;www.elvoza.example/download\n");
			Answer("Yes");
			Form1 form = Start();
			Run(form);

			Assert.Equal(2, Seen.Count);
			Assert.True(form.IsDisposed);
		}

		/// <summary>
		/// Neither a file that names the installer's own version nor a missing file should open a
		/// window.
		/// </summary>
		[Fact]
		public void UpdateFileWithThisVersionOrNoFileOffersNothing()
		{
			File.WriteAllText(UpdateFile, "4;6.11;https://www.elvoza.example/download\n");
			Start();
			File.Delete(UpdateFile);
			Start();

			Assert.Empty(Seen);
		}
	}
}
