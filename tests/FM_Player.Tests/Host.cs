using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace FM_Player.Tests
{
	/// <summary>
	/// Runs Device.exe or Server.exe of stubs/ under Mono, as the README does, and collects what
	/// it prints.
	/// </summary>
	class Host : IDisposable
	{
		static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
		readonly Process process;
		readonly StringBuilder output = new StringBuilder();

		public Host(string program, string androidId = null, string streamDelay = null)
		{
			var start = new ProcessStartInfo("mono", Path.Combine(Root, "stubs", program, "bin/Debug/net48", program + ".exe"))
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true
			};
			if (androidId != null)
				start.EnvironmentVariables["ANDROID_ID"] = androidId;
			if (streamDelay != null)
				start.EnvironmentVariables["STREAM_DELAY"] = streamDelay;
			process = Process.Start(start);
			process.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
			process.BeginOutputReadLine();
		}

		public string Output
		{
			get { lock (output) return output.ToString(); }
		}

		public void Send(params string[] lines)
		{
			foreach (string line in lines)
				process.StandardInput.WriteLine(line);
			process.StandardInput.Flush();
		}

		public void WaitFor(string text)
		{
			for (int i = 0; i < 300 && !Output.Contains(text); i++)
				Thread.Sleep(100);
		}

		/// <summary>
		/// Ends the device's input and returns its screens, each after its "== " line.
		/// </summary>
		public string[] Close()
		{
			process.StandardInput.Close();
			process.WaitForExit();
			return Output.Split(new[] { "== " }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// Starts a device and gives it the commands once the radio screen has started its session.
		/// </summary>
		public static string[] Device(string androidId, params string[] commands)
		{
			using (var device = new Host("Device", androidId))
			{
				device.WaitFor("toast: Session Iniciada");
				device.Send(commands);
				return device.Close();
			}
		}

		public static Host Server(string streamDelay = null)
		{
			var server = new Host("Server", null, streamDelay);
			server.WaitFor("listening");
			return server;
		}

		public void Dispose()
		{
			if (!process.HasExited)
				process.Kill();
			process.WaitForExit();
		}
	}
}
