/*
 * Checks the quick-select links, the licence box, the store switch and Cancel on a window that has
 * not been run. Start builds the window from an empty command line, and the Host reads and clicks
 * its private controls by name.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Install.Tests
{
	public class SelectionTests : Host
	{
		[Fact]
		public void QuickSelectNoneClearsAllAndEffectsChecksEffectsAndAdjustmentsOnly()
		{
			Form1 form = Start();

			// Starting from none shows that the Effects link only adds its items.
			Click(form, "SelectNoneLink_LinkClicked");
			Assert.Empty(Checked(form));

			Click(form, "SelectEffectsLink_LinkClicked");
			Assert.Equal(38, Checked(form).Count);
			Assert.All(Checked(form), file => Assert.EndsWith(".dll", file));
			Assert.True(Item(form, "BandWPlus.dll").Checked); // an adjustment
		}

		[Fact]
		public void LicenceBoxEnablesInstallAndTheLinkShowsTheAgreement()
		{
			// The window is shown so that Enabled and Visible give the state a user would see.
			Form1 form = Start();
			form.Show();
			Assert.False(Get<Button>(form, "InstallButton").Enabled);

			Get<CheckBox>(form, "checkBox1").Checked = true;
			Assert.Equal("Install Selected", Get<Button>(form, "InstallButton").Text);
			Assert.True(Get<Button>(form, "InstallButton").Enabled);
			Assert.True(Get<Button>(form, "EverythingButton").Visible);

			Answer("OK");
			// The licence window is modal, so the Host's timer answers it with OK before Click
			// returns.
			Click(form, "LicenseLink_LinkClicked");
			Assert.Single(Seen);
			Assert.Contains("Copyright © 2024 ElvoZa", Seen[0]);
		}

		[Fact]
		public void StoreVersionRechecksTheItemsByWhatIsInstalledInDocuments()
		{
			Directory.CreateDirectory(Path.Combine(AppFiles, "Effects"));
			File.WriteAllText(Path.Combine(AppFiles, "Effects", "Dream.dll"), "old");
			Form1 form = Start();

			// Checking the box sets every item again from the Documents folder, so only Dream.dll
			// ends up checked.
			Get<CheckBox>(form, "cbStoreVersion").Checked = true;

			Assert.Equal(new[] { "Dream.dll" }, Checked(form));
		}

		[Fact]
		public void CancelClosesTheInstaller()
		{
			Form1 form = Start();
			form.Show();

			// Closing a window that was shown without ShowDialog also disposes it.
			Get<Button>(form, "CancelButton").PerformClick();

			Assert.True(form.IsDisposed);
		}
	}
}
