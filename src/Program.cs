using System;
using System.Windows.Forms;

namespace Install
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application. Flags: /silent /license /plugins /filetypes
		/// /shapes /palettes /store, in any case.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(CreateForm(args));
		}

		/// <summary>
		/// Builds the installer window from the command-line flags.
		/// </summary>
		internal static Form1 CreateForm(string[] args)
		{
			bool silent = false, license = false, plugins = false, filetypes = false, shapes = false, palettes = false, store = false;

			foreach (string arg in args)
			{
				switch (arg.ToLowerInvariant())
				{
					case "/silent": silent = true; break;
					case "/license": license = true; break;
					case "/plugins": plugins = true; break;
					case "/filetypes": filetypes = true; break;
					case "/shapes": shapes = true; break;
					case "/palettes": palettes = true; break;
					case "/store": store = true; break;
				}
			}

			return new Form1(silent, license, plugins, filetypes, shapes, palettes, store);
		}
	}
}
