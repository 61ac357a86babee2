using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Xunit;

namespace KGBArchiver2net.Tests
{
	public class LanguageTests
	{
		/// <summary>
		/// The languages test runs this assembly as a program of its own, so that the executable's
		/// folder is one the program's build is copied to, translations and all.
		/// </summary>
		internal static void Main()
		{
			foreach (CultureInfo culture in Program.GetAvailableLanguages())
			{
				Console.WriteLine(culture.Name);
			}
		}

		[Fact]
		public void EnglishAndThenTheTranslationBesideTheProgramAreOffered()
		{
			ProcessStartInfo start = new ProcessStartInfo("mono",
				"\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KGBArchiver2net.Tests.exe") + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			using (Process program = Process.Start(start))
			{
				string[] names = program.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
				program.WaitForExit();
				Assert.Equal(new[] { "en", "pl" }, names);
			}
		}

		[Fact]
		public void ThePolishLanguageGivesPolishMenusAndMessages()
		{
			Ui.Fresh();
			settings.general.language = CultureInfo.GetCultureInfo("pl").LCID;
			using (Form1 form = new Form1())
			{
				Assert.Equal("&Plik", form.mFile.Text);
				Assert.Equal("Brak aktualizacji.", Program.GetString("NoUpdates"));
			}
			Ui.Fresh();
			settings.general.language = 0x7FFF0;
			using (Form1 form = new Form1())
			{
				Assert.Equal("&File", form.mFile.Text);
			}
		}
	}
}
