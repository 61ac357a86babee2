/*
 * Runs Program.CheckForUpdates against a python script started for each test, which the program
 * reaches because the default web proxy points at it. Each test writes the reply body first, and
 * Answers records every message text shown. Dispose stops the script, whether or not a test has
 * already killed it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace KGBArchiver2net.Tests
{
	/// <summary>
	/// Each test runs the update server's stand-in (stubs/update_server.py), reached through the
	/// proxy setting as the program reaches it with http_proxy.
	/// </summary>
	public class UpdateTests : IDisposable
	{
		/// <summary>
		/// Passed to the script by path; each test overwrites it with the reply text before calling
		/// the check.
		/// </summary>
		private readonly string reply = Path.GetTempFileName();
		private readonly int port;
		private readonly Process server;

		public UpdateTests()
		{
			Ui.Fresh();
			// Binding port 0 lets the OS pick a free port, which is then released so the script
			// can bind it.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			string stubs = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test output folder until one holds stubs; TrimEnd('/') stops
			// GetDirectoryName from returning the same folder for a trailing slash.
			while (!Directory.Exists(Path.Combine(stubs, "stubs")))
			{
				stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
			}
			server = Process.Start(new ProcessStartInfo("python3",
				string.Format("\"{0}\" \"{1}\" {2}", Path.Combine(stubs, "stubs", "update_server.py"), reply, port)) { UseShellExecute = false });
			// At most 100 polls at 50 ms each, about five seconds, then carries on even if the
			// script never listens.
			for (int i = 0; i < 100 && !Listening(); i++)
			{
				Thread.Sleep(50);
			}
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
		}

		private bool Listening()
		{
			try
			{
				new TcpClient("127.0.0.1", port).Close();
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		public void Dispose()
		{
			// Kill only runs while the process is alive, since a test may have already killed it.
			if (!server.HasExited)
			{
				server.Kill();
			}
			server.WaitForExit();
		}

		[Fact]
		public void ANewerVersionIsOfferedEvenWhenSilent()
		{
			File.WriteAllText(reply, "KGB99.0");
			using (Answers answers = new Answers(message => message.DialogResult = DialogResult.No))
			{
				Assert.True(Program.CheckForUpdates(true));
				Assert.Equal(new[] { Program.GetString("UpdateFound") }, answers.Seen);
			}
		}

		[Fact]
		public void TheSameVersionSaysNoUpdatesOnlyWhenNotSilent()
		{
			File.WriteAllText(reply, "KGB2.0.0.0");
			using (Answers answers = new Answers())
			{
				Assert.True(Program.CheckForUpdates(true));
				Assert.Empty(answers.Seen);
				Assert.True(Program.CheckForUpdates(false));
				Assert.Equal(new[] { Program.GetString("NoUpdates") }, answers.Seen);
			}
		}

		[Fact]
		public void AWrongReplyOrNoServerGivesFalseAndAMessageOnlyWhenNotSilent()
		{
			File.WriteAllText(reply, "<html>");
			using (Answers answers = new Answers())
			{
				Assert.False(Program.CheckForUpdates(true));
				Assert.Empty(answers.Seen);
				Assert.False(Program.CheckForUpdates(false));
				Assert.Equal(new[] { Program.GetString("InternalServerError") }, answers.Seen);

				// With the script gone, both calls fail, but only the non-silent call adds a
				// message, so the count goes from one to two.
				server.Kill();
				server.WaitForExit();
				Assert.False(Program.CheckForUpdates(true));
				Assert.Single(answers.Seen);
				Assert.False(Program.CheckForUpdates(false));
				Assert.Equal(2, answers.Seen.Count);
			}
		}

		[Fact]
		public void TheMainWindowChecksSilentlyAtStartUpOnlyWhenEnabled()
		{
			File.WriteAllText(reply, "KGB99.0");
			string folder = Ui.Folder();
			using (Answers answers = new Answers(message => message.DialogResult = DialogResult.No))
			{
				settings.general.checkUpdates = true;
				Ui.Window(folder).Close();
				Answers.Pump(() => answers.Seen.Count > 0);
				Assert.Equal(new[] { Program.GetString("UpdateFound") }, answers.Seen);

				settings.general.checkUpdates = false;
				Ui.Window(folder).Close();
				// One pass of message processing, so Single shows that the disabled startup check
				// added no message.
				Application.DoEvents();
				Assert.Single(answers.Seen);
			}
		}
	}
}
