using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The one running game of the test process: the player stand-in loads the boot scene once, in a
/// data folder of its own, and runs frames until GameClient has finished its init.
/// </summary>
public static class TestGame
{
	public static readonly string DataPath = Path.Combine(Path.GetTempPath(), "assembly-csharp-tests-" + Environment.ProcessId);

	static bool s_booted;

	/// <summary>The maker's services stand-in, on a free port that the setting XG_SERVICE_URL gives the game.</summary>
	public static ServiceServer.ServiceServer Server { get; private set; }

	public static void Boot()
	{
		if (s_booted)
			return;
		s_booted = true;
		Environment.SetEnvironmentVariable("UNITY_DATA_PATH", DataPath);
		Environment.SetEnvironmentVariable("XG_SERVICE_URL", "http://127.0.0.1:" + FreePort() + "/");
		// The analytics config of the tests, read once at init.
		Environment.SetEnvironmentVariable("BELSANIX_CONFIG", "Test/BelsaNixConfig");
		Server = ServiceServer.ServiceServer.StartFromSettings();
		// The Lua tests' scripts must be in the scripts folder before the game starts Lua and runs the entry script.
		Directory.CreateDirectory(LuaModule.ScriptsPath);
		foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Lua")))
			File.Copy(file, Path.Combine(LuaModule.ScriptsPath, Path.GetFileName(file)), true);
		Player.Boot();
		Assert.True(Player.RunUntil(() => GameClient._InitFlag), "GameClient did not finish its init");
	}

	/// <summary>Runs frames, giving HTTP answers and other threads real time, until the condition holds (20 s at most).</summary>
	public static void WaitUntil(Func<bool> condition, string what)
	{
		Stopwatch clock = Stopwatch.StartNew();
		while (!condition())
		{
			Assert.True(clock.ElapsedMilliseconds < 20000, what);
			Player.Frame();
			Thread.Sleep(2);
		}
	}

	/// <summary>Holds the Input stand-in's mouse at each screen point for a frame, pressed, then lets go at the last.</summary>
	public static void Press(params Vector2[] path)
	{
		foreach (Vector2 point in path)
		{
			Input.SetMouse(point, true);
			Player.Frame();
		}
		Input.SetMouse(path[path.Length - 1], false);
		Player.Frame();
	}

	public static object[] Lua(string chunk)
	{
		return LuaModule.luaEnv.DoString(chunk);
	}

	public static T Lua<T>(string expression)
	{
		return (T)LuaModule.luaEnv.DoString("return " + expression)[0];
	}

	/// <summary>Runs the built program on a data folder for some frames and gives what it printed; it must end well within a minute.</summary>
	public static string RunProgram(string dataPath, int frames)
	{
		ProcessStartInfo info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
		info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Assembly-CSharp.dll"));
		info.ArgumentList.Add("--frames");
		info.ArgumentList.Add(frames.ToString());
		info.Environment["UNITY_DATA_PATH"] = dataPath;
		using (Process program = Process.Start(info))
		{
			Task<string> error = program.StandardError.ReadToEndAsync();
			string output = program.StandardOutput.ReadToEnd();
			Assert.True(program.WaitForExit(60000));
			Assert.Equal(0, program.ExitCode);
			return output + error.Result;
		}
	}

	public static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>An HTTP server on a free port of 127.0.0.1 (its address in prefix) that lets answer write each request's response.</summary>
	public static HttpListener Serve(Action<HttpListenerContext> answer, out string prefix)
	{
		prefix = "http://127.0.0.1:" + FreePort() + "/";
		HttpListener http = new HttpListener();
		http.Prefixes.Add(prefix);
		http.Start();
		Task.Run(async () =>
		{
			while (http.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await http.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				answer(context);
				context.Response.Close();
			}
		});
		return http;
	}
}
