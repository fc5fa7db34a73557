using System;
using System.Windows.Forms;

namespace Install
{
	/// <summary>
	/// Asks whether a file that is already installed should be replaced.
	/// </summary>
	public partial class Warning : System.Windows.Forms.Form
	{
		public Warning(string fileName)
		{
			InitializeComponent();

			MessageLabel.Text = "The file " + fileName + " is already installed.\n\nDo you want to replace it?";
		}

		// Yes only when the Yes button was pressed; No, or closing the window, gives No.
		public DialogResult Result
		{
			get { return (this.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.No; }
		}

		// Give the same answer for all remaining files.
		public bool ApplyAll
		{
			get { return ApplyAllCheckBox.Checked; }
		}
	}
}
