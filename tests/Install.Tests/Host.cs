using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Install.Tests
{
	/// <summary>
	/// Each test gets a fresh editor folder named by the registry's TARGETDIR, holding the
	/// stand-in PaintDotNet.exe, an empty Documents app-files folder and an update file that is
	/// missing until the test writes it. It answers the modal windows that the installer opens.
	/// </summary>
	public abstract class Host : IDisposable
	{
		protected static readonly string Bin = Path.GetDirectoryName(typeof(Host).Assembly.Location);
		protected readonly string Editor = Path.Combine(Path.GetTempPath(), "install-tests", Guid.NewGuid().ToString("N"));
		protected readonly string AppFiles = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "paint.net App Files");
		protected readonly string UpdateFile;

		// The text of every modal window answered, in order; "unexpected" after one with no answer left
		// or none of its buttons named.
		protected readonly List<string> Seen = new List<string>();

		readonly Queue<string> answers = new Queue<string>();
		readonly List<Form> answered = new List<Form>();
		readonly Timer timer = new Timer();
		readonly List<Form> forms = new List<Form>();

		protected Host()
		{
			Directory.CreateDirectory(Editor);
			File.Copy(Path.Combine(Bin, "PaintDotNet.exe"), Path.Combine(Editor, "PaintDotNet.exe"));
			Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Paint.NET").SetValue("TARGETDIR", Editor);
			if (Directory.Exists(AppFiles))
			{
				Directory.Delete(AppFiles, true);
			}
			UpdateFile = Path.Combine(Editor, "versions.txt");
			Environment.SetEnvironmentVariable("WEB_UPDATE_FILE", new Uri(UpdateFile).AbsoluteUri);

			timer.Interval = 100;
			timer.Tick += AnswerOpenDialogs;
			timer.Start();
		}

		public void Dispose()
		{
			timer.Dispose();
			foreach (Form f in forms)
			{
				f.Dispose();
			}
		}

		/// <summary>
		/// The answers to the next modal windows, one a window: the texts of the buttons or
		/// checkboxes to press, joined by "+".
		/// </summary>
		protected void Answer(params string[] texts)
		{
			foreach (string text in texts)
			{
				answers.Enqueue(text);
			}
		}

		/// <summary>
		/// The installer as Program.Main builds it from a command line.
		/// </summary>
		protected Form1 Start(params string[] args)
		{
			Form1 form = Program.CreateForm(args);
			forms.Add(form);
			return form;
		}

		/// <summary>
		/// Runs the form as Program.Main does, until it closes; one still open after a minute is
		/// closed and noted as "still open".
		/// </summary>
		protected void Run(Form1 form)
		{
			using (Timer limit = new Timer())
			{
				limit.Interval = 60000;
				limit.Tick += delegate { Seen.Add("still open"); form.Close(); };
				limit.Start();
				Application.Run(form);
			}
		}

		/// <summary>
		/// Shows the form and gives it the focus, as a user's click would.
		/// </summary>
		protected static void Focus(Form form)
		{
			form.Show();
			Application.DoEvents();
			Process focus = Process.Start("xdotool", "windowfocus --sync " + form.Handle);
			for (int i = 0; i < 500 && (!focus.HasExited || Form.ActiveForm == null); i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		protected static T Get<T>(Form1 form, string field)
		{
			return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		// Runs a link's click handler, as a click on the link does.
		protected static void Click(Form1 form, string handler)
		{
			typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
		}

		protected static ListViewItem Item(Form1 form, string file)
		{
			foreach (ListViewItem item in Get<ListView>(form, "PluginListView").Items)
			{
				if (item.Text == file)
				{
					return item;
				}
			}
			return null;
		}

		protected static List<string> Checked(Form1 form)
		{
			List<string> files = new List<string>();
			foreach (ListViewItem item in Get<ListView>(form, "PluginListView").Items)
			{
				if (item.Checked)
				{
					files.Add(item.Text);
				}
			}
			return files;
		}

		void AnswerOpenDialogs(object sender, EventArgs e)
		{
			foreach (Form f in new ArrayList(Application.OpenForms))
			{
				if (!f.Modal || !f.Visible || answered.Contains(f))
				{
					continue;
				}
				answered.Add(f);
				Seen.Add(DialogText(f));
				bool pressed = false;
				foreach (string text in answers.Count > 0 ? answers.Dequeue().Split('+') : new string[0])
				{
					foreach (Control c in new ArrayList(f.Controls))
					{
						if (c.Text.Replace("&", "") != text)
						{
							continue;
						}
						if (c is CheckBox)
						{
							((CheckBox)c).Checked = true;
						}
						else
						{
							((Button)c).PerformClick();
							pressed = true;
						}
					}
				}
				if (!pressed)
				{
					Seen.Add("unexpected");
					f.Close();
				}
			}
		}

		// The caption, a message box's message, and the text of every control.
		static string DialogText(Form f)
		{
			string text = f.Text;
			FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			if (message != null)
			{
				text += " | " + message.GetValue(f);
			}
			foreach (Control c in f.Controls)
			{
				text += " | " + c.Text;
			}
			return text;
		}
	}
}
