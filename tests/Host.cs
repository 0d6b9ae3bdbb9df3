using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example host (the README's start command, from the build output) with commands on
// standard input, and reads what it prints.
public sealed class Host
{
	public string Out { get; private set; }
	public string Err { get; private set; }

	// Prefs of a game launched before, so the first-launch seeding does not run.
	public const string Quiet = "frsttymgameisntallation=1";

	// Enters level n from the menu, as a player does.
	public static string Level(int n) { return "click onPlayBtnClick\nclick OnMission" + n + "BtnClick\nclick SelectMissionBtn\nwait 0.1\n"; }

	public static Host Play(string commands, params string[] args)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet") {
			RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
		foreach (string arg in args)
			start.ArgumentList.Add(arg);
		using (Process p = Process.Start(start))
		{
			StringBuilder err = new StringBuilder();
			p.ErrorDataReceived += (s, e) => { if (e.Data != null && !e.Data.StartsWith("Mission2ActivationStatus") && e.Data != "Player") lock (err) err.AppendLine(e.Data); };
			p.BeginErrorReadLine();
			p.StandardInput.Write(commands);
			p.StandardInput.Close();
			string output = p.StandardOutput.ReadToEnd();
			Assert.True(p.WaitForExit(120000), "the example did not end");
			p.WaitForExit();
			return new Host { Out = output, Err = err.ToString() };
		}
	}

	// A prefs file holding these "key=value" lines, for --prefs.
	public static string Prefs(params string[] lines)
	{
		string path = Path.GetTempFileName();
		File.WriteAllLines(path, lines);
		return path;
	}

	public static Dictionary<string, int> ReadPrefs(string path)
	{
		Dictionary<string, int> prefs = new Dictionary<string, int>();
		foreach (string line in File.ReadAllLines(path))
			prefs[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
		return prefs;
	}

	// Aims at each enemy of the wave in turn and fires the shots that kill it.
	public static string KillWave(int enemies, int shots)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 1; i <= enemies; i++)
		{
			sb.Append("look Enemy" + i + "\n");
			for (int s = 0; s < shots; s++)
				sb.Append("click Fire\n");
		}
		return sb.ToString();
	}

	public static string Repeat(string commands, int times)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < times; i++)
			sb.Append(commands);
		return sb.ToString();
	}

	// The screens printed by `show`, in order, without what `show NAME` printed after them.
	public string[] Screens
	{
		get
		{
			List<string> screens = new List<string>();
			string[] parts = Out.Split("== scene ");
			for (int i = 1; i < parts.Length; i++)
				screens.Add(Regex.Split(parts[i], "^\\S+: (?:active|no such)", RegexOptions.Multiline)[0]);
			return screens.ToArray();
		}
	}

	// The value of a field printed by `show NAME`, the n-th time it was printed.
	public string Field(string field, int n = 0)
	{
		MatchCollection m = Regex.Matches(Out, "^  " + Regex.Escape(field) + " = (.*)$", RegexOptions.Multiline);
		return m[n].Groups[1].Value;
	}

	public void NoExceptions() { Assert.DoesNotContain("Exception", Err); }
}
