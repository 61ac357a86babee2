using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KGBArchiver2net.Tests
{
	/// <summary>
	/// Answers the dialogs and messages that the program opens while a test runs, as a user
	/// would: each goes to the next answer in turn; one that no answer expects is closed, so that
	/// no test hangs. Seen holds each one's message text, or its type name. A main window that
	/// Main shows goes to Window instead.
	/// </summary>
	internal sealed class Answers : IDisposable
	{
		public readonly List<string> Seen = new List<string>();
		public Action<Form1> Window = form => { };
		private readonly Queue<Action<Form>> answers;
		private readonly List<Form> known = new List<Form>();
		private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

		public Answers(params Action<Form>[] answers)
		{
			this.answers = new Queue<Action<Form>>(answers);
			known.AddRange(Forms());
			timer.Interval = 50;
			timer.Tick += Tick;
			timer.Start();
		}

		private void Tick(object sender, EventArgs e)
		{
			foreach (Form form in new List<Form>(Forms()))
			{
				if (known.Contains(form))
				{
					continue;
				}
				if (form is Form1)
				{
					// A main window is handed on once no dialog of its is open.
					if (Application.OpenForms.Count == 1)
					{
						known.Add(form);
						Window((Form1)form);
					}
					continue;
				}
				known.Add(form);
				// A dialog's window that is shown again, as a file dialog's is, counts as new.
				form.VisibleChanged += (window, args) => known.Remove((Form)window);
				FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				Seen.Add(message != null ? (string)message.GetValue(form) : form.GetType().Name);
				if (answers.Count > 0)
				{
					answers.Dequeue()(form);
				}
				else
				{
					form.Close();
				}
			}
		}

		private static IEnumerable<Form> Forms()
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.Visible)
				{
					yield return form;
				}
			}
		}

		/// <summary>
		/// Runs the message loop until the condition holds, ten seconds at most.
		/// </summary>
		public static void Pump(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		public void Dispose()
		{
			timer.Dispose();
		}
	}

	internal static class Ui
	{
		public const string Root = "HKEY_CURRENT_USER\\Software\\KGB Archiver 2";

		/// <summary>
		/// Starts from the default settings with nothing saved.
		/// </summary>
		public static void Fresh()
		{
			Registry.CurrentUser.DeleteSubKeyTree("Software\\KGB Archiver 2", false);
			foreach (Type type in new[] { typeof(settings.columns), typeof(settings.general),
				typeof(settings.fileManager), typeof(settings.explorerExtension) })
			{
				type.TypeInitializer.Invoke(null, null);
			}
			settings.general.checkUpdates = false;
			Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(9);
		}

		/// <summary>
		/// A new folder holding sub/c.txt, a.txt, b.txt and the hidden .hidden.
		/// </summary>
		public static string Folder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "kgb-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllText(Path.Combine(folder, "sub", "c.txt"), "ccc");
			File.WriteAllText(Path.Combine(folder, "a.txt"), "aaa");
			File.WriteAllText(Path.Combine(folder, "b.txt"), "bb");
			File.WriteAllText(Path.Combine(folder, ".hidden"), "h");
			return folder;
		}

		/// <summary>
		/// The main window, shown on a folder as Main starts it.
		/// </summary>
		public static Form1 Window(string folder)
		{
			Form1 form = new Form1();
			form.args = new[] { folder };
			form.Show();
			return form;
		}

		public static string[] Names(Form1 form)
		{
			List<string> names = new List<string>();
			foreach (ListViewItem item in form.lvFiles.Items)
			{
				names.Add(((FileSystemInfo)item.Tag).Name);
			}
			names.Sort(StringComparer.Ordinal);
			return names.ToArray();
		}

		/// <summary>
		/// Calls one of a form's event handlers, as its control would.
		/// </summary>
		public static void Handle(object form, string handler, EventArgs e)
		{
			form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, e });
		}
	}
}
