/*
 * Runs an installer window that lists add-on files bundled as embedded resources (effects,
 * adjustments, file types, palettes and shapes) and writes or removes each one in the Paint.NET
 * folders. The constructor builds the grouped list, checks a web list for a newer pack, checks the
 * installed Paint.NET version, and then sets the checks either from silent-mode flags or from
 * which files already exist. DoInstall walks every list item: checked items are extracted through
 * InstallFile and InstallDependentFiles, and unchecked items are deleted. The group header text of
 * each item is the shared key that Determine_DestDir, the quick-select links and the silent flags
 * all match against. StoreVersion chooses between the registry folder and the Documents folder.
 */
using System.IO;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Net;
using System.Threading;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace Install
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Windows API import. DoInstall calls it with -1, which attaches to the console of the
		/// parent process, so a silent run can print its error with Console.WriteLine.
		/// </summary>
		[DllImport("kernel32.dll")]
		static extern bool AttachConsole(int dwProcessId);

		string DonateURL = "";  // Address the donate button opens.
		string AuthorName = ""; // The name the plugins are released under.
		/// <summary>
		/// The constructor replaces this value. The version check runs only while it is above 0.0,
		/// and a Paint.NET that can't be found reads as 0.0, so it fails that check.
		/// </summary>
		System.Version MinimumVersion = new System.Version("1.0"); // the minimum version of Paint.NET required by this installer.
		string ThisPackVersion = "1.0"; // Version number of this package, appears on the install dialog
		string WebUpdateFile = ""; // To periodically check for updates, the raw URL of the versions.txt file.
		/// <summary>
		/// After trimming, this is matched against the first semicolon-separated field of each line
		/// in the update file.
		/// </summary>
		string ThisApplication = "1"; // Unique ID of this download
		/// <summary>
		/// Non-empty only when the update file lists a version for this pack that differs as text
		/// from ThisPackVersion. DisplayUpdates offers a download only in that case.
		/// </summary>
		string UpdateURL = ""; // internal bit, filled in by the web update check.
		string UpdateVER = ""; // internal bit, for retrieving the new version number.
		
		/// <summary>
		/// Set by PdnDirectory during the constructor's version check. A store run leaves it empty
		/// because that loop breaks before the lookup. DoInstall and the installed-state scan look
		/// the folder up again instead of reading this.
		/// </summary>
		string PdnDir = ""; // internal bit, populated at start of run.
		string CopyrightYear = ""; // displayed on the installer.

		/// <summary>
		/// When set, the update check and the overwrite prompts are skipped, and files that already
		/// exist are overwritten without asking.
		/// </summary>
		bool SilentInstall; // Allow for silent installation via command line
		/// <summary>
		/// Only the missing-registry-key path in PdnDirectory sets this, so that message appears at
		/// most once per run.
		/// </summary>
		bool DisplayedRegError; // To avoid showing the same registry error multiple times.
		/// <summary>
		/// Kept in step with cbStoreVersion by its CheckedChanged handler. InstallButton_Click and
		/// EverythingButton_Click pass this value on to DoInstall.
		/// </summary>
		bool StoreVersion; // windows store version?

		// Pairs of files: the first one is installed along with the second one.
		System.Collections.Generic.List<string[]> DependentFiles = new System.Collections.Generic.List<string[]>();
		
		/// <summary>
		/// The silent and license flags together start an unattended install. The plugins,
		/// filetypes, shapes and palettes flags pick which groups it covers, and store picks the
		/// Documents folder. Order matters here: the items must exist before the installed-state
		/// scan, and handlers added to Shown run after the constructor returns, in the order they
		/// were added.
		/// </summary>
		public Form1(bool silent, bool license, bool plugins, bool filetypes, bool shapes, bool palettes, bool store)
		{
			InitializeComponent();
            
			this.SilentInstall = silent;
            this.StoreVersion = store;

			// Setting Checked to true raises cbStoreVersion_CheckedChanged at this point, before
			// any items exist. Its installed-state scan therefore walks an empty list and changes
			// nothing.
			cbStoreVersion.Checked = store;

            ColumnHeader colName = new ColumnHeader();
            colName.Text = "Filename";
            // A width of -1 asks the list view to size the column to its content instead of using
            // a fixed pixel width.
            colName.Width = -1;
            ColumnHeader colDesc = new ColumnHeader();
            colDesc.Text = "Description";
            colDesc.Width = -1;

            PluginListView.Columns.AddRange(new ColumnHeader[] {
                                                            colName,
                                                            colDesc});

            // The rest of the class matches on the group header text. Destination folders,
            // quick-select links and silent flags all compare its lowercase start against
            // "adjust", "effects", "file", "palettes" or "shapes", so renaming a group changes
            // where its items are installed.
            System.Windows.Forms.ListViewGroup Adjustments = new System.Windows.Forms.ListViewGroup("Adjustments", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup Effects = new System.Windows.Forms.ListViewGroup("Effects", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup EffectsArtistic = new System.Windows.Forms.ListViewGroup("Effects - Artistic", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup EffectsBlur = new System.Windows.Forms.ListViewGroup("Effects - Blurs", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup EffectsDistort = new System.Windows.Forms.ListViewGroup("Effects - Distort", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup EffectsNoise = new System.Windows.Forms.ListViewGroup("Effects - Noise", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup EffectsRender = new System.Windows.Forms.ListViewGroup("Effects - Render", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup EffectsPhoto = new System.Windows.Forms.ListViewGroup("Effects - Photo", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup EffectsStylize = new System.Windows.Forms.ListViewGroup("Effects - Stylize", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup EffectsText = new System.Windows.Forms.ListViewGroup("Effects - Text", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup FileTypes = new System.Windows.Forms.ListViewGroup("File Types", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup FileTypesLossy = new System.Windows.Forms.ListViewGroup("File Types - Lossy", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup FileTypesLossless = new System.Windows.Forms.ListViewGroup("File Types - Lossless", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup Palettes = new System.Windows.Forms.ListViewGroup("Palettes", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup Shapes = new System.Windows.Forms.ListViewGroup("Shapes", System.Windows.Forms.HorizontalAlignment.Left);
            
            PluginListView.Groups.Add(Adjustments);
            PluginListView.Groups.Add(Effects);
            PluginListView.Groups.Add(EffectsArtistic);
            PluginListView.Groups.Add(EffectsBlur);
            PluginListView.Groups.Add(EffectsDistort);
            PluginListView.Groups.Add(EffectsNoise);
            PluginListView.Groups.Add(EffectsRender);
            PluginListView.Groups.Add(EffectsPhoto);
            PluginListView.Groups.Add(EffectsStylize);
            PluginListView.Groups.Add(EffectsText);
            PluginListView.Groups.Add(FileTypes);
            PluginListView.Groups.Add(FileTypesLossy);
            PluginListView.Groups.Add(FileTypesLossless);
            PluginListView.Groups.Add(Palettes);
            PluginListView.Groups.Add(Shapes);

            AuthorName = "ElvoZa";
			ThisPackVersion = "6.11";
            CopyrightYear = "2024";
			// When the environment variable is set, its value replaces the default location of the
			// update list.
			WebUpdateFile = Environment.GetEnvironmentVariable("WEB_UPDATE_FILE") ?? "https://www.elvoza.example/versions.txt";
			ThisApplication = "4";
			DonateURL = "https://www.paypal.me/ElvoZa/5.50usd";
			// Built at run time so the pack name, version and year replace the placeholder text
			// from the designer.
			MsgLabel.Text = AuthorName + " Plugin Pack" + "\nversion " + ThisPackVersion + "\n\nCopyright © " + CopyrightYear + "\nall rights reserved.\n\nFor Paint.NET v5.0+";
			if (DonateURL != "")
			{		
				MsgLabel.Text += "\n\n\n\nIf you value these plugins, please consider donating. Thanks!";	
			}
			

			// Compared with the file version of PaintDotNet.exe in the check loop below.
			// System.Version compares each part as a number, so an installed 5.1.x counts as older
			// than 5.13 rather than equal to 5.10.
			MinimumVersion = new System.Version("5.13");
            
            // Each item is {file name, description} in a group. The file name is both the embedded
            // resource name after "Install.Attachments." and the name written to the destination
            // folder, so it must match the built-in resource.
            PluginListView.Items.Add(new ListViewItem(new string[] {"Alpha2Gray.dll", "Convert alpha channel to shades of gray"}, Effects));
			PluginListView.Items.Add(new ListViewItem(new string[] {"ApplyMask.dll", "Use alpha mask layers"}, Effects));
			PluginListView.Items.Add(new ListViewItem(new string[] {"BandWPlus.dll", "Convert your photo to B&W using various algorithms"}, Adjustments));
			PluginListView.Items.Add(new ListViewItem(new string[] {"BBChart.dll", "Enter data and make graphs like Excel"}, EffectsRender));
			PluginListView.Items.Add(new ListViewItem(new string[] {"Burninate.dll", "Set your pictures on fire"}, EffectsPhoto));
			PluginListView.Items.Add(new ListViewItem(new string[] {"Calendar.dll", "Create a one month calendar"}, EffectsRender));
			PluginListView.Items.Add(new ListViewItem(new string[] {"ColorBalance.dll", "Shift the overall color balance of your image"}, Adjustments));
			PluginListView.Items.Add(new ListViewItem(new string[] {"CombinedAdjustments.dll", "All of your favorite adjustments on one screen"}, Adjustments));
			PluginListView.Items.Add(new ListViewItem(new string[] {"ComplementaryColors.dll", "Render a palette of complementary colors for designs"}, EffectsRender));
			PluginListView.Items.Add(new ListViewItem(new string[] {"Dimensions.dll", "Render |<---5'--->|"}, EffectsRender));
			PluginListView.Items.Add(new ListViewItem(new string[] {"Dream.dll", "Convert your photo to a dream"}, EffectsArtistic));
			PluginListView.Items.Add(new ListViewItem(new string[] {"DropShadowPlus.dll", "Create 3 types of Shadows"}, Effects));
			PluginListView.Items.Add(new ListViewItem(new string[] {"EdgeDetectClassic.dll", "Classic Edge Detect Effect (pre Paint.NET v5.0)"}, EffectsStylize));
			PluginListView.Items.Add(new ListViewItem(new string[] {"FillFromClipboard.dll", "Paste from clipboard into your selection"}, Effects));
			PluginListView.Items.Add(new ListViewItem(new string[] {"FillFromFile.dll", "Paste from a file into your selection"}, Effects));
			PluginListView.Items.Add(new ListViewItem(new string[] {"Flip.dll", "Flip your selection like you can an entire layer"}, Effects));
			PluginListView.Items.Add(new ListViewItem(new string[] {"FloydSteinbergDithering.dll", "Dither your photo with various palettes and methods"}, Effects));
			PluginListView.Items.Add(new ListViewItem(new string[] {"GaussianBlurPlus.dll", "Blur individual channels"}, EffectsBlur));
			PluginListView.Items.Add(new ListViewItem(new string[] {"Gray2Alpha.dll", "Isolate line art"}, Effects));
			PluginListView.Items.Add(new ListViewItem(new string[] {"GridCheckerboard.dll", "Draw a grid or checkerboard"}, EffectsRender));
			PluginListView.Items.Add(new ListViewItem(new string[] {"HSVGradients.dll", "Render various shapes of colorful gradients"}, EffectsRender));
			PluginListView.Items.Add(new ListViewItem(new string[] {"HueSatPlus.dll", "Conditional Hue/Saturation adjustment"}, Adjustments));
			PluginListView.Items.Add(new ListViewItem(new string[] {"Landscape.dll", "Enhance landscape photos"}, EffectsPhoto));
			PluginListView.Items.Add(new ListViewItem(new string[] {"LevelHorizon.dll", "Rotate your pictures by drawing a line on the horizon"}, EffectsPhoto));
			PluginListView.Items.Add(new ListViewItem(new string[] {"MemeMaker.dll", "Create your own memes"}, EffectsPhoto));
			PluginListView.Items.Add(new ListViewItem(new string[] {"ObjectTools.dll", "Bevel, Feather, Drop Shadow, 3D Shadow, etc."}, Effects));
			PluginListView.Items.Add(new ListViewItem(new string[] {"OilPaintingPlus.dll", "Convert your photo into an oil painting"}, EffectsArtistic));
			PluginListView.Items.Add(new ListViewItem(new string[] {"PasteAlpha.dll", "Paste only the alpha channel"}, Effects));
			PluginListView.Items.Add(new ListViewItem(new string[] {"Pastel.dll", "Make your photo drawn with pastels or water colors"}, EffectsArtistic));
			PluginListView.Items.Add(new ListViewItem(new string[] {"PhotoAdjustments.dll", "Many adjustments all on one screen"}, EffectsPhoto));
			PluginListView.Items.Add(new ListViewItem(new string[] {"Polygon.dll", "Create triangles, squares, pentagons, hexagons, and stars"}, EffectsRender));
			PluginListView.Items.Add(new ListViewItem(new string[] {"RemoveDust.dll", "Remove dust from scanned photographs"}, EffectsPhoto));
			PluginListView.Items.Add(new ListViewItem(new string[] {"SeamCarving.dll", "Reduce height/width of a photo without squishing it"}, EffectsPhoto));
			PluginListView.Items.Add(new ListViewItem(new string[] {"SelectionTools.dll", "Bevel, Feather, Shadow, etc."}, Effects));
			PluginListView.Items.Add(new ListViewItem(new string[] {"SharpenClassic.dll", "Classic Sharpen Effect (pre Paint.NET v5.0)"}, EffectsPhoto));
			PluginListView.Items.Add(new ListViewItem(new string[] {"TextFactory.dll", "Create amazing, 3D, overlapping text"}, EffectsText));
			PluginListView.Items.Add(new ListViewItem(new string[] {"Transparency.dll", "Adjust transparency of a selection"}, Adjustments));
			PluginListView.Items.Add(new ListViewItem(new string[] {"VignettePlus.dll", "Create colorful vignettes"}, EffectsPhoto));
            PluginListView.Items.Add(new ListViewItem(new string[] {"Rainbow.txt", "Rainbow palette file"}, Palettes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"Small.txt", "Small palette file"}, Palettes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"1Club.xaml", "1Club custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"1Spade.xaml", "1Spade custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"2Arr-Dbl.xaml", "2Arr-Dbl custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"2Arr-Reload.xaml", "2Arr-Reload custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"2Arr-Striped.xaml", "2Arr-Striped custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"2Arr-Turn.xaml", "2Arr-Turn custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"2New.xaml", "2New custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"2Ribbon.xaml", "2Ribbon custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"3D-ConeB.xaml", "3D-ConeB custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"3D-ConeT.xaml", "3D-ConeT custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"3D-Cube.xaml", "3D-Cube custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"3D-Cylinder.xaml", "3D-Cylinder custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"3D-Prism.xaml", "3D-Prism custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"3D-Pyramid.xaml", "3D-Pyramid custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"3D-ShpereT.xaml", "3D-ShpereT custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"3D-SphereB.xaml", "3D-SphereB custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"3D-Star.xaml", "3D-Star custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"4Application.xaml", "4Application custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"4Document.xaml", "4Document custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"4Folder.xaml", "4Folder custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"4Mail.xaml", "4Mail custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"4MailOpen.xaml", "4MailOpen custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"4Note.xaml", "4Note custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"4PC.xaml", "4PC custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"4Phone.xaml", "4Phone custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"4PushPin.xaml", "4PushPin custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"4World.xaml", "4World custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"5House.xaml", "5House custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"5Target.xaml", "5Target custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"5Triangle.xaml", "5Triangle custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"5Zot.xaml", "5Zot custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"7Star.xaml", "7Star custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"8Airplane.xaml", "8Airplane custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"8Bicycle.xaml", "8Bicycle custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"8Bus.xaml", "8Bus custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"8Car.xaml", "8Car custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"8Cart.xaml", "8Cart custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"8Delivery.xaml", "8Delivery custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"8FireTruck.xaml", "8FireTruck custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"8Pickup.xaml", "8Pickup custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"8Rocket.xaml", "8Rocket custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"8SUV.xaml", "8SUV custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"8UtilityTrk.xaml", "8UtilityTrk custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"9Key.xaml", "9Key custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"9Locked.xaml", "9Locked custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"9UnLocked.xaml", "9UnLocked custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"Couple.xaml", "Couple custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"Group.xaml", "Group custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"InBox.xaml", "InBox custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"Person.xaml", "Person custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"RightAngle.xaml", "RightAngle custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"RightAngle2.xaml", "RightAngle2 custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"RightAngle3.xaml", "RightAngle3 custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"RightAngle4.xaml", "RightAngle4 custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"Sticker.xaml", "100 point sticker custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"Sticker50.xaml", "50 point sticker custom shape"}, Shapes));
            PluginListView.Items.Add(new ListViewItem(new string[] {"Sticker25.xaml", "25 point sticker custom shape"}, Shapes));

			// The first file of each pair is installed whenever the second file is installed.
			// NOTE: The first file must be built into the install package, but isn't listed in the above plugins list.
			DependentFiles.Add(new string[] {"System.Data.SqlClient.dll", "BBChart.dll"});
			// Each pair is ordered {dependent, trigger}. InstallDependentFiles compares the
			// trigger without regard to case, so both of these DLLs land in the Effects folder
			// next to BBChart.dll whenever BBChart.dll is installed.
			DependentFiles.Add(new string[] {"System.Windows.Forms.DataVisualization.dll", "BBChart.dll"});

			// Load the author's photo and the installer icon
			this.AuthorPicture.Image = new Bitmap(typeof(Form1), "Customize.Author.png");
			// Both come from resources embedded in the assembly, named relative to Form1's
			// namespace. If either resource is missing, this throws and the form is not built.
			this.Icon = new Icon(typeof(Form1), "Customize.Install.ico");

			// These flags record which kinds of item the list holds, so quick-select links for
			// kinds that aren't present can be hidden.
			bool hasEffects = false;
			bool hasFileTypes = false;
			bool hasPalettes = false;
			bool hasShapes = false;

			// All of our plugins should be checked by default.
            for (int i = 0; i < PluginListView.Items.Count; i++)
            {
				PluginListView.Items[i].Checked = true;

				// ListViewGroup.ToString returns the header text. Every item must have a group, or
				// this line throws.
				string group = PluginListView.Items[i].Group.ToString().ToLowerInvariant();
				if (group.StartsWith("adjust"))
				{
					// Adjustments install into the Effects folder, so they count as effects here
					// and under the Effects link.
					hasEffects = true;
				}
				if (group.StartsWith("effects"))
				{
					hasEffects = true;
				}
				if (group.StartsWith("file"))
				{
					hasFileTypes = true;
				}
				if (group.StartsWith("palettes"))
				{
					hasPalettes = true;
				}
				if (group.StartsWith("shapes"))
				{
					hasShapes = true;
				}
            }

			// With the list above, groupCount is 3: effects (including adjustments), palettes and
			// shapes. There are no File Types items.
			int groupCount = 0;
			if (hasEffects) groupCount++;
			if (hasFileTypes) groupCount++;
			if (hasPalettes) groupCount++;
			if (hasShapes) groupCount++;

			// Hide the quick select links that don't apply, moving the ones to their left over to the right.
			if (!hasPalettes || groupCount < 2)
			{
				// Each hidden link's width is added to the X position of every control to its
				// left, so the visible links stay packed against the right edge. The blocks run
				// right to left, so the shifts add up. With the list above, only Filetypes is
				// hidden; using its 48-pixel designer width, Effects moves from 473 to 521, None
				// from 440 to 488, All from 422 to 470 and the label from 352 to 400.
				foreach (Control c in new Control[] { SelectShapesLink, SelectFileTypesLink, SelectEffectsLink, SelectNoneLink, SelectAllLink, QuickLabel })
				{
					c.Location = new Point(c.Location.X + SelectPalettesLink.Width, c.Location.Y);
				}
				SelectPalettesLink.Visible = false;
			}
			// When fewer than two kinds exist, all four type links are hidden, because a type link
			// would do the same as All. Only All and None remain.
			if (!hasShapes || groupCount < 2)
			{
				foreach (Control c in new Control[] { SelectFileTypesLink, SelectEffectsLink, SelectNoneLink, SelectAllLink, QuickLabel })
				{
					c.Location = new Point(c.Location.X + SelectShapesLink.Width, c.Location.Y);
				}
				SelectShapesLink.Visible = false;
			}
			if (!hasFileTypes || groupCount < 2)
			{
				foreach (Control c in new Control[] { SelectEffectsLink, SelectNoneLink, SelectAllLink, QuickLabel })
				{
					c.Location = new Point(c.Location.X + SelectFileTypesLink.Width, c.Location.Y);
				}
				SelectFileTypesLink.Visible = false;
			}
			if (!hasEffects || groupCount < 2)
			{
				foreach (Control c in new Control[] { SelectNoneLink, SelectAllLink, QuickLabel })
				{
					c.Location = new Point(c.Location.X + SelectEffectsLink.Width, c.Location.Y);
				}
				SelectEffectsLink.Visible = false;
			}

			if (DonateURL == "")
			{
				DonateButton.Visible = false;
			}

            // Check for a new version.

			GoCheckForUpdates();
			// The update check runs before the version check. A Yes in DisplayUpdates only queues
			// a close on Shown, so the constructor still carries on through everything below.
			DisplayUpdates();
            

            // See if our version of paint.net will be compatible with this plugin.

            if (MinimumVersion > new System.Version("0.0"))
            {
                // This do/while(true) exits only through break or return. For Retry, continue
                // re-runs the lookup, so Paint.NET can be installed or upgraded and checked again
                // without restarting.
                do
                {
                    string err = "";
                    // This is the constructor's parameter. A store run skips the whole check,
                    // since the registry lookup below covers only the classic install.
                    if (store) break;
                    // A missing registry key makes PdnDirectory show its own message once and
                    // return empty. That empty result leads to the second message below.
                    PdnDir = PdnDirectory(store);
                    bool storebad = false;
                    if (PdnDir == string.Empty)
                    {
                        err = "I'm having trouble locating Paint.NET on your system.  If you're running the store version, click 'Ignore'.";
                        // Records that the store folder should be assumed if the user picks
                        // Ignore.
                        storebad = true;
                    }
                    else
                    {
                        // PdnVersion returns 0.0 when PaintDotNet.exe is missing from the folder.
                        // That also fails this test, and the message then reports version 0.0.
                        if (MinimumVersion > PdnVersion(PdnDir))
                        {
                            err = "This plugin pack requires paint.net version " + MinimumVersion.ToString() + " or greater.\n\nYour paint.net version is " + PdnVersion(PdnDir).ToString() + ".\n\nPlease upgrade paint.net and try again.";
                        }
                    }

                    if (err != string.Empty)
                    {
                        // Ignore carries on, and Retry loops. Abort, or closing the box, falls to
                        // the last branch.
                        DialogResult dlgResult = MessageBox.Show(err, "Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);

                        if (dlgResult == DialogResult.Ignore)
                        {
                            // Ignore, do nothing, we want to install anyway
                        }
                        else if (dlgResult == DialogResult.Retry)
                        {
                            continue; // back to the start of do loop.
                        }
                        else
                        {
                            // The close is queued on Shown and runs once the window appears.
                            // Returning here skips the rest of the constructor, including the
                            // license default and the silent install setup.
                            this.Shown += new System.EventHandler(this.Form_CloseOnStart); // force exit of dialog box
                            return;
                        }
                    }
                    

                    // No problems verifying Paint.NET version, break out of loop.
                    if (storebad)
                    {
                        // Setting the checkbox raises its CheckedChanged handler, which sets
                        // StoreVersion and rescans installed files under the Documents folder. The
                        // local store is also updated so the scans below use the same choice.
                        cbStoreVersion.Checked = true;
                        store = true;
                    }
                    break;
                }
                while (true);
            }

            

			// Update some defaults from command line parms
            if (license) checkBox1.Checked = true;
            
            // Run silently if we have to.
            if (SilentInstall & license)
            {
                // The single | and & here are plain bool operators. When no group flag is given,
                // the selection falls back to what is already installed.
                if (plugins | filetypes | shapes | palettes)
                {
                    Update_Checks_Based_On(plugins, filetypes, shapes, palettes);
                }
                else
                {
                    Update_Checks_Based_On_What_Is_Installed(store);
                }
				
                this.WindowState = FormWindowState.Minimized; // no more window messages
                // Shown handlers run in the order they were added: install first, then close, so
                // an unattended run installs once and exits. DisplayUpdates adds no close in
                // silent mode, so only these two run.
                this.Shown += new System.EventHandler(this.InstallButton_Click); // install right away
                this.Shown += new System.EventHandler(this.Form_CloseOnStart); // then end the run
            }
            else
            {
                // Interactive runs start with checks that mirror the files already present, or
                // with every item checked when none are.
                Update_Checks_Based_On_What_Is_Installed(store);
            }
        }

        // Executed after the window is displayed, closing the window.
        private void Form_CloseOnStart(object sender, EventArgs e)
        {
            // Queued on Shown by the constructor paths that end a run: Abort in the version check,
            // Yes to an update download, and the end of a silent install.
            this.Close();
        }

        /// <summary>
        /// Each item takes the flag for its group. Effects and adjustments follow plugins, and any
        /// group starting with "file" follows filetypes. An item whose group matches none of these
        /// keeps the check the constructor gave it. For example, with plugins true and shapes
        /// false, every effect is checked and every shape is cleared.
        /// </summary>
        private void Update_Checks_Based_On(bool plugins, bool filetypes, bool shapes, bool palettes)
        {
            // We're running in silent mode.  Examine which groups we should install a plugin for.
            foreach (ListViewItem Item in PluginListView.Items)
            {
                if (Item.Group.ToString().ToLowerInvariant().StartsWith("effects"))
                {
                    // Items[Item.Index] is the same item as Item.
                    PluginListView.Items[Item.Index].Checked = plugins;
                }

                if (Item.Group.ToString().ToLowerInvariant().StartsWith("adjust"))
                {
                    PluginListView.Items[Item.Index].Checked = plugins;
                }

                if (Item.Group.ToString().ToLowerInvariant().StartsWith("file"))
                {
                    PluginListView.Items[Item.Index].Checked = filetypes;
                }

                if (Item.Group.ToString().ToLowerInvariant().StartsWith("shapes"))
                {
                    PluginListView.Items[Item.Index].Checked = shapes;
                }

                if (Item.Group.ToString().ToLowerInvariant().StartsWith("palettes"))
                {
                    PluginListView.Items[Item.Index].Checked = palettes;
                }
            }
        }

        /// <summary>
        /// Checks exactly the items whose file already exists at its destination, so an upgrade run
        /// offers the same set again. For example, if 3 items are found, only those 3 are checked;
        /// if none are found, every item is checked for a first install. Determine_DestDir creates
        /// missing folders as it resolves them, so this scan can create them.
        /// </summary>
        private void Update_Checks_Based_On_What_Is_Installed(bool store)
        {
            int installed_files = 0;

            // Resolved once for the whole scan. When it is empty, only palette items map to a real
            // folder.
            string pdndir = PdnDirectory(store);

            foreach (ListViewItem Item in PluginListView.Items)
            {
                // Are any of our plugins already installed?
                if (File.Exists(Determine_DestDir(Item.Group.ToString(), pdndir) + "\\" + Item.Text))
                {
                    PluginListView.Items[Item.Index].Checked = true;
                    installed_files++;
                }
                else
                {
                    PluginListView.Items[Item.Index].Checked = false;
                }
            }

            // None of our files appear to be installed, so check them all for a whole install
            if (installed_files == 0)
            {
                foreach (ListViewItem Item in PluginListView.Items)
                {
                    PluginListView.Items[Item.Index].Checked = true;
                }
            }
        }

		/// <summary>
		/// Shows the license form modally, passing the author name and year. No result is read back
		/// from it.
		/// </summary>
		private void LicenseLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LAForm f = new LAForm(AuthorName, CopyrightYear);
			f.ShowDialog();
		}
   
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The license checkbox is the only gate for both buttons. Enabling the Install button
		/// raises InstallButton_EnabledChanged, which swaps its label.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			InstallButton.Enabled = checkBox1.Checked;
            EverythingButton.Visible = checkBox1.Checked;
        }

		private void DonateButton_Click(object sender, System.EventArgs e)
		{                  
            // In a .NET Framework WinForms app, Process.Start with an address string hands it to
            // the shell, which opens it in the default handler.
            System.Diagnostics.Process.Start(DonateURL);
		}

        /// <summary>
        /// Returns an empty string when no address is given. The email, description and amount are
        /// escaped with Uri.EscapeUriString, the currency code is inserted as given, and the fixed
        /// tail is already percent-encoded.
        /// </summary>
        private string BuildPayPalAddress(string YourEmailAddress, string YourPackDesc, string CurrencyCode3Letters, string Amount)
        {
            string RetURL = "";

            if (YourEmailAddress != "")
            {
                RetURL = "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=" + Uri.EscapeUriString(YourEmailAddress) + "&item_name=" + Uri.EscapeUriString(YourPackDesc)
                    + "&amount=" + Uri.EscapeUriString(Amount) + "&currency_code=" + CurrencyCode3Letters + @"&button_subtype=services&bn=PP%2dBuyNowBF%3aBuyNowButton%2epng%3aNonHosted";
            }

            return RetURL;
        }

        private void GoCheckForUpdates()
        {
            string webversions = "";

            // Both are cleared first, so a failed or skipped check leaves no stale update from an
            // earlier call.
            UpdateVER = "";
            UpdateURL = "";

            // With no update list location there is nothing to check.
            if (WebUpdateFile == "") return;

            // Silent runs make no network request.
            if (SilentInstall) return;

            try
            {
                // Any failure while downloading or parsing lands in the catch below. The catch
                // clears both fields, so an offline run shows no update prompt.
                WebClient client = new WebClient();

                using (var sr = new StreamReader(client.OpenRead(WebUpdateFile)))
                {
                    webversions = sr.ReadToEnd();
                }

                // The file is split on '\n' only, and Trim on each field removes a trailing '\r'.
                // Each line has the form "id;version;address", and the first line whose id matches
                // ends the search.
                foreach (string webline in webversions.Split('\n'))
                {
                    string[] webitem = webline.Split(';');

                    if (webitem.Length >= 2)
                    {
                        // For example, with id "4" and pack "6.11", the line "4;6.12;<address>"
                        // sets UpdateVER to "6.12" and also sets UpdateURL, while "4;6.11" sets
                        // only UpdateVER. Versions are compared as text, so any difference, older
                        // or newer, counts as an update.
                        if (webitem[0].Trim() == ThisApplication.Trim())
                        {
                            UpdateVER = webitem[1].Trim();
                            if (webitem[1].Trim() != ThisPackVersion.Trim())
                            {
                                UpdateURL = webitem[2].Trim();
                            }
                            return;
                        }
                    }
                }
            }
            catch
            {
                UpdateVER = "";
                UpdateURL = "";
            }
        }

        /// <summary>
        /// Does nothing unless GoCheckForUpdates found a different version that came with an
        /// address.
        /// </summary>
        private void DisplayUpdates()
        {
            if (SilentInstall) return;

            if (UpdateURL != "")
            {
                if (MessageBox.Show("An update to plugin pack " + ThisPackVersion + " is available.\n\nWould you like to download v" + UpdateVER + "?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
                        == DialogResult.Yes)
                {
                    // Only open web addresses, never anything else the update file might name.
                    Uri updateUri;
                    if (Uri.TryCreate(UpdateURL, UriKind.Absolute, out updateUri) && (updateUri.Scheme == Uri.UriSchemeHttp || updateUri.Scheme == Uri.UriSchemeHttps))
                    {
                        System.Diagnostics.Process.Start(updateUri.AbsoluteUri);
                    }
                    // A Yes always closes the installer, whether or not an address was opened. This
                    // runs inside the constructor, so the close waits for the Shown event.
                    this.Shown += new System.EventHandler(this.Form_CloseOnStart);
                }
            }
        }

		/// <summary>
		/// Returns the file version of PaintDotNet.exe in the given folder. When the path is empty
		/// or the exe is missing it returns 0.0, which fails any minimum above 0.0.
		/// </summary>
		private System.Version PdnVersion(string PdnPath)
		{
			// The parameter is reused to hold the full path of the exe.
			if (PdnPath != "") { PdnPath = PdnPath + @"\" + "PaintDotNet.exe";
				if ( File.Exists(PdnPath) )
				{
					return new System.Version( FileVersionInfo.GetVersionInfo(PdnPath).FileVersion );
				}
			}
			return new System.Version("0.0");
		}

		/// <summary>
		/// For classic installs, reads the TARGETDIR value under HKLM\SOFTWARE\Paint.NET. For store
		/// installs, returns Documents\paint.net App Files without checking that it exists. Callers
		/// treat an empty string as not found.
		/// </summary>
		private string PdnDirectory(bool store)  // retrieve Paint.NET system directory from registry
		{
            
            // determine install directory
		    if ( !store )
            {
               const string errmsg = @"Sorry, I can't find classic Paint.NET in your registry under LocalMachine.  If you're running the store version, this is fine.";

			   // OpenSubKey returns null when the key is absent. Passing false opens it read-only.
			   RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Paint.NET", false);
			   if (rk == null) 
			   {
				   // The flag limits this message to once per run, because the constructor, the
				   // installed-state scans and DoInstall each call PdnDirectory.
				   if (!DisplayedRegError)
				   {
					   MessageBox.Show(errmsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					   DisplayedRegError = true;
				   }
				   return "";
			   }
				
			   string tdir = (string)rk.GetValue("TARGETDIR", "");
			   rk.Close();
			   // A key that exists with an empty or missing TARGETDIR shows the same message, but
			   // this path does not check or set the flag.
			   if (tdir == "")	{
				   MessageBox.Show(errmsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				   return "";
			   }
			
			   return tdir;
			} 
            else
            {
                return GetMyDocumentsDir() + @"\paint.net App Files";
            }
		}


		/// <summary>
		/// SpecialFolder.Personal is the user's Documents folder. When it can't be resolved, this
		/// shows a message and returns an empty string.
		/// </summary>
		private string GetMyDocumentsDir()
		{
            // Paint.NET moved their effects directory to the My Documents folder.  Locate this folder.
            const string errmsg = @"Sorry, I can't find your personal documents folder.";

			string pdndir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			if (pdndir == "")	
			{
				MessageBox.Show(errmsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return "";
			}

			return pdndir;
        }

		/// <summary>
		/// Palettes always go under Documents, for both classic and store installs. That is why
		/// Determine_DestDir lets palettes through even when there is no Paint.NET folder.
		/// </summary>
		private string PaletteDirectory()
		{
			string pdndir = GetMyDocumentsDir();
			
			pdndir = pdndir + @"\paint.net App Files\Palettes";

			return pdndir;
        }


        /// <summary>
        /// Copies in 8 KB chunks until Read returns 0. For example, a 20000-byte resource is
        /// written as 8192, 8192 and 3616 bytes. Neither stream is closed here; the caller's using
        /// blocks close them.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[8192];
            int bytesRead;

            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        private bool PdnIsRunning() // check to see if Paint.NET is currently running, since its files can not be replaced while it is running
        {
            bool PdnRunning = false;
            // Scans every process without stopping early and returns true if any one matches.
            Process[] prs = Process.GetProcesses();

            foreach (Process p in prs)
            {
                // ProcessName carries no ".exe", and its case is not fixed, so it is compared without case.
                if (p.ProcessName.Equals("paintdotnet", StringComparison.OrdinalIgnoreCase)) PdnRunning = true;
            }

            return PdnRunning;
        }

		/// <summary>
		/// Extracts the resource "Install.Attachments.&lt;name&gt;" to DestPath plus the name. Any
		/// existing file is deleted before the resource is looked up, so a name that wasn't built
		/// in leaves no file behind and returns false after a message. IO exceptions propagate to
		/// the caller, where DoInstall catches them.
		/// </summary>
		private bool InstallFile(string ResourceName, string DestPath)
		{
			// DestPath from Determine_DestDir already ends in a backslash, so the separator is
			// doubled here. Windows file APIs accept a doubled separator.
			string destfile = DestPath + "\\" + ResourceName;
			Assembly a = Assembly.GetExecutingAssembly();
			string errmsg = "The file " + ResourceName + " was not built into this package.\n\nPlease contact " + AuthorName + " for an update.";

			if (File.Exists(destfile)) {
				File.Delete(destfile);
			}

			// This section copies the file out to the plugin folder
			using (Stream input = a.GetManifestResourceStream("Install.Attachments." + ResourceName))
			{
				if (input == null)
				{
					MessageBox.Show(errmsg, "Package Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				using (Stream output = File.Create(destfile))
					CopyStream(input, output);
			}

			return true;
		}

		/// <summary>
		/// Installs the first file of every pair whose second file matches ResourceName, ignoring
		/// case. InstallFile shows its own message when a dependent resource is missing.
		/// </summary>
		private void InstallDependentFiles(string ResourceName, string DestPath)
		{
			foreach(string[] Pair in DependentFiles)
			{
				if (Pair[1].Equals(ResourceName, StringComparison.OrdinalIgnoreCase))
				{
					this.InstallFile(Pair[0], DestPath);
				}
			}
		}

        /// <summary>
        /// Maps a group header to a folder ending in a backslash. With pdndir C:\PDN: "Effects -
        /// Blurs" maps to C:\PDN\Effects\, "File Types - Lossy" to C:\PDN\FileTypes\, and "Shapes"
        /// to C:\PDN\Shapes\&lt;author&gt;\. "Palettes" maps to Documents\paint.net App
        /// Files\Palettes\ whatever pdndir is. A group matching no prefix returns pdndir unchanged.
        /// </summary>
        private string Determine_DestDir(string group, string pdndir)
        {
            string DestDir = pdndir;

            // Without a Paint.NET folder there is nowhere to put anything but palettes.
            if (pdndir == "" && !group.ToLowerInvariant().StartsWith("palettes"))
            {
                return "";
            }

            if (group.ToLowerInvariant().StartsWith("effects") || group.ToLowerInvariant().StartsWith("adjust"))
            {
                DestDir = DestDir + "\\Effects\\";
            }
            else
            if (group.ToLowerInvariant().StartsWith("file"))
            {
                DestDir = DestDir + "\\FileTypes\\";
            }
            else
            if (group.ToLowerInvariant().StartsWith("palettes"))
            {
                DestDir = PaletteDirectory() + "\\";
            }
            else
            if (group.ToLowerInvariant().StartsWith("shapes"))
            {
                // Spaces and the characters / : * ? \ | are removed from AuthorName to form a
                // per-author subfolder for shapes. For example, "A B" becomes "AB".
                DestDir = DestDir + "\\Shapes\\" + AuthorName.Replace(" ", "").Replace("/","").Replace(":","").Replace("*","").Replace("?","").Replace(@"\","").Replace("|","") + "\\";
            }

            // Missing folders, including parents, are created as a side effect. Every caller can
            // therefore create folders, including the installed-state scan.
            if (DestDir != "" && !Directory.Exists(DestDir))
            {
                Directory.CreateDirectory(DestDir);
            }

            return DestDir;
        }

		/// <summary>
		/// Finds the Paint.NET folder (asking for one if needed), waits until Paint.NET is closed,
		/// and then handles every list item. Checked items are written, and unchecked items are
		/// deleted if present. The store argument chooses the registry folder or the Documents
		/// folder.
		/// </summary>
		private void DoInstall(bool store)
        {
			// Seeding both flags from SilentInstall means a silent run overwrites every existing
			// file without showing Warning. Interactive runs ask for each file until the user
			// chooses to apply an answer to all.
			bool warning_all = this.SilentInstall;
			bool warning_result = this.SilentInstall;

            string pdndir = PdnDirectory(store);

            if (pdndir == "")
            {
                if (SilentInstall)
                {
                    // The -1 attaches to the parent process's console, so this line reaches the
                    // command prompt that started the run.
                    AttachConsole(-1);
                    System.Console.WriteLine("I can not find your paint.net directory: " + pdndir);
                    return;
                }
                else
                {
                    // Ask them to tell us where the Effects directory lives.
                    if (MessageBox.Show("I can not find the folder for storing your effects, would you like to find it manually?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        FolderBrowserDialog g = new FolderBrowserDialog();
                        string mydir = GetMyDocumentsDir();
                        if (mydir != "")
                        {
                            mydir += "\\paint.net App Files";
                        }
                        // The browser starts at Documents\paint.net App Files if it exists,
                        // otherwise at the classic Effects folder if that exists, and otherwise
                        // the Documents folder is created and used.
                        if (Directory.Exists(mydir))
                        {
                            g.SelectedPath = mydir;
                        }
                        else if (Directory.Exists(@"c:\Program Files\paint.net\Effects"))
                        {
                            g.SelectedPath = @"c:\Program Files\paint.net\Effects";
                        }
                        else if (mydir != "")
                        {
                            Directory.CreateDirectory(mydir);
                            g.SelectedPath = mydir;
                        }
                        g.Description = "Select the folder where you wish to install effects.";
                        if (g.ShowDialog() == DialogResult.OK)
                        {
                            // A chosen folder ending in "effects" is stepped up to its parent,
                            // because Determine_DestDir appends \Effects\ itself. For example,
                            // C:\Program Files\paint.net\Effects becomes C:\Program
                            // Files\paint.net.
                            if (g.SelectedPath.ToLower().EndsWith("effects"))
                            {
                                pdndir = System.IO.Path.GetDirectoryName(g.SelectedPath);
                            }
                            else
                            {
                                pdndir = g.SelectedPath;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // Make sure Paint.NET is not running before we replace its files.

            DialogResult dlgResult = DialogResult.Retry;
            // Repeats while Paint.NET is running and the user picks Retry. OK exits the loop, and
            // Cancel returns before any file is touched.
            do
            { 
                if (!PdnIsRunning())
                {
                    dlgResult = DialogResult.OK;
                }
                else
                {
                    dlgResult = MessageBox.Show("Paint.net is currently running.\n\nPlease close paint.net, then retry the install.", "Warning", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                    if (dlgResult == DialogResult.Cancel)
                        return;
                }
            }
            while (dlgResult == DialogResult.Retry);

			// The count includes unchecked items, since each item is either installed or removed.
			int listviewcnt = PluginListView.Items.Count;

			if (listviewcnt > 0)
			{
				int pbPos = 0;

				using (Form pg = new Form())
				{
					pg.Text = "Processing...";
					pg.AutoSize = true;
					pg.AutoSizeMode = AutoSizeMode.GrowAndShrink;
					pg.FormBorderStyle = FormBorderStyle.FixedToolWindow;
					pg.ShowInTaskbar = false;

                    if (SilentInstall)
                    {
                        pg.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    }
                    else
                    {
						pg.StartPosition = FormStartPosition.Manual;
						// The progress window is placed relative to the active form: its center
						// minus 220, close to half the 450-pixel bar, and 72 pixels below its top.
						// Silent runs center it on the screen instead, since the main window is
						// minimized.
						pg.Location = new Point(System.Windows.Forms.Form.ActiveForm.Location.X + (System.Windows.Forms.Form.ActiveForm.Width/2) - 220, (System.Windows.Forms.Form.ActiveForm.Location.Y + 72));
					}

					pg.TopMost = true;

					ProgressBar pb = new ProgressBar();
					pb.Location = new Point(5, 5);
					pb.Width = 450;
					pb.Minimum = 0;
					pb.Value = 0;
					// The maximum is the item count plus 1, so after the last item one step
					// remains; it is filled after the loop.
					pb.Maximum = listviewcnt + 1;

					Label lb = new Label();
					lb.Location = new Point(5, pb.Height + 10);
					lb.Width = 450;
					lb.Text = "";
					lb.Font = new System.Drawing.Font("Arial", 8F);

					pg.Controls.Add(pb);
					pg.Controls.Add(lb);

					pg.Show();

                    // Process all plugins selected or otherwise.  For the unselected ones, we attempt and remove them.  For the selected ones, we attempt to install them.
                    foreach (ListViewItem Item in PluginListView.Items)
                    {
						// Make progress bar go forward
						pbPos++;
						pb.Value = pbPos;
						pg.Invalidate();
						// The loop runs on the UI thread, so DoEvents is what lets the progress
						// window repaint between files.
						Application.DoEvents();

                        // Grab our data out of the listview control on our window
                        string ResourceName = Item.Text;
                        // An empty result means there is no folder for this item (no Paint.NET
                        // folder and not a palette). The item is then skipped, with neither
                        // install nor removal.
                        string DestDir = Determine_DestDir(Item.Group.ToString(), pdndir);

						if (DestDir != "")
						{
							string destfile = DestDir + ResourceName;

							// Show progress window with file copy results for effect
							lb.Text = destfile;
							Application.DoEvents();
							if (this.SilentInstall)
							{
								// These pauses only slow the loop so each path stays readable.
								// They are shorter in silent mode.
								Thread.Sleep(25);
							}
							else
							{
								Thread.Sleep(125);
							}

							if (Item.Checked) // Finally we start actually taking action.
							{
								try
								{
									// If the destination file already exists display a warning before install.
									if (File.Exists(destfile))
									{
										// The Warning dialog appears for each existing file until
										// it returns ApplyAll. After that, warning_result applies
										// to every later existing file without asking.
										if (!warning_all)
										{
											Warning W = new Warning(ResourceName);
											W.ShowDialog();
											warning_all = W.ApplyAll;
											warning_result = (W.Result == DialogResult.Yes);
										}

										if (warning_result)
										{
											this.InstallFile(ResourceName, DestDir);
											this.InstallDependentFiles(ResourceName, DestDir); // only install dependents if you overwrite existing file
										}
										// This continue skips the fresh-install lines below. A
										// declined overwrite leaves both the file and its
										// dependents untouched.
										continue;
									}

									this.InstallFile(ResourceName, DestDir);
									this.InstallDependentFiles(ResourceName, DestDir);
								} 
									
								catch (Exception e) 
								{
									MessageBox.Show("Failed: " + ResourceName + "\n\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
									// Only a zero-length leftover from a failed copy is removed. A
									// file that has content is left in place.
									if (File.Exists(destfile) && new FileInfo(destfile).Length == 0)
										File.Delete(destfile);
									continue;
								}

								// This continue skips the removal code below, which applies only
								// to unchecked items.
								continue;
							}

							// it wasn't checked, trying to uninstall.

							try
							{
								if (File.Exists(destfile))
								{
									// Deleting the file of an unchecked item uninstalls it.
									// Dependent files are not removed here.
									File.Delete(destfile);
								}
							} 
							catch (Exception e) 
							{
								// A failed deletion is reported only if the file is still there
								// afterwards.
								if (File.Exists(destfile))
								{
									MessageBox.Show("Failed uninstalling: " + ResourceName + "\n\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								continue;
							}
						}
					}

					pb.Value = pb.Maximum;

					Application.DoEvents();

					if (!this.SilentInstall)
					{
						Thread.Sleep(250);
					}

					pg.Close();
				}

				// After a run that reaches the item list, the button reads Close, since there is
				// no longer anything to cancel.
				CancelButton.Text = "Close";

				if (!this.SilentInstall)
				{
                    MessageBox.Show(@"Installation complete.", @"Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
		}

        private void InstallButton_Click(object sender, System.EventArgs e)
        {
            // Uses the StoreVersion field rather than the constructor argument, so a later change
            // to the checkbox applies. In silent runs, this handler also runs from Shown.
            DoInstall(StoreVersion);
        }

        private void InstallButton_EnabledChanged(object sender, System.EventArgs e)
        {
            if (InstallButton.Enabled)
            {
                InstallButton.Text = "Install Selected";
            }
            else
            {
                // While disabled, the button shows a left arrow. The license checkbox sits to the
                // left of the button on the form.
                InstallButton.Text = "←";
            }
        }

		private void SelectAllLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Checks every item, so a following install writes all of them and removes none.
			for (int i = 0; i < PluginListView.Items.Count; i++)
			{
				PluginListView.Items[i].Checked = true;
			}
		}

		private void SelectNoneLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Clears every item, so a following install removes every file present at its
			// destination.
			for (int i = 0; i < PluginListView.Items.Count; i++)
			{
				PluginListView.Items[i].Checked = false;
			}
		}

		private void SelectEffectsLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Adds checks only; other items keep their state. For example, None followed by
			// Effects leaves only effects and adjustments checked.
			for (int i = 0; i < PluginListView.Items.Count; i++)
			{
				if (PluginListView.Items[i].Group.ToString().ToLowerInvariant().StartsWith("effects"))
				{
					PluginListView.Items[i].Checked = true;
				}
                else
                if (PluginListView.Items[i].Group.ToString().ToLowerInvariant().StartsWith("adjustments"))
                {
                    PluginListView.Items[i].Checked = true;
                }
            }
		}

		private void SelectFileTypesLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			for (int i = 0; i < PluginListView.Items.Count; i++)
			{
				// Matches "File Types" and both of its subgroups. Like the other links, it never
				// clears a check.
				if (PluginListView.Items[i].Group.ToString().ToLowerInvariant().StartsWith("file"))
				{
					PluginListView.Items[i].Checked = true;
				}
			}
		}

		private void SelectShapesLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			for (int i = 0; i < PluginListView.Items.Count; i++)
			{
				// Checks the shape items and leaves other items unchanged.
				if (PluginListView.Items[i].Group.ToString().ToLowerInvariant().StartsWith("shapes"))
				{
					PluginListView.Items[i].Checked = true;
				}
			}
		}

		private void SelectPalettesLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			for (int i = 0; i < PluginListView.Items.Count; i++)
			{
				// Checks the palette items and leaves other items unchanged.
				if (PluginListView.Items[i].Group.ToString().ToLowerInvariant().StartsWith("palettes"))
				{
					PluginListView.Items[i].Checked = true;
				}
			}
		}

		private void cbStoreVersion_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching location rescans the other folder and replaces the user's current checks
			// with what is installed there.
			StoreVersion = cbStoreVersion.Checked;
			this.Update_Checks_Based_On_What_Is_Installed(StoreVersion);
		}

        private void EverythingButton_Click(object sender, EventArgs e)
        {
			// Passing null event args works because the handler ignores its arguments. The install
			// then runs with every item checked, so nothing is removed.
			this.SelectAllLink_LinkClicked(sender, null);
			this.DoInstall(StoreVersion);
        }
    }
}
