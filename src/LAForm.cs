using System;
using System.Windows.Forms;

namespace Install
{
	/// <summary>
	/// The licence agreement of the pack, naming its author and copyright year.
	/// </summary>
	public partial class LAForm : System.Windows.Forms.Form
	{
		public LAForm(string authorName, string copyrightYear)
		{
			// This must run first, because AgreementText is created here.
			InitializeComponent();

			// The breaks use \r\n, which a multiline TextBox needs to start a new line.
			AgreementText.Text = "Copyright © " + copyrightYear + " " + authorName + ". All rights reserved.\r\n\r\n"
				+ "You may install and use these plugins, palettes and shapes free of charge, for private and commercial work.\r\n\r\n"
				+ "You may not sell, rent or redistribute the files of this pack, alone or as part of another package, without written permission from " + authorName + ".\r\n\r\n"
				+ "The files are provided \"as is\", without warranty of any kind. " + authorName + " is not liable for any damage or loss that comes from their use.";
		}
	}
}
