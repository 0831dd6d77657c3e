using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

/// <summary>Runs the host example/ as a user does: commands in, printed lines out.</summary>
static class Host
{
	public static string NewFolder()
	{
		string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid());
		Directory.CreateDirectory(folder);
		return folder;
	}

	public static string[] Run(params string[] commands)
	{
		return RunIn(NewFolder(), commands);
	}

	public static string[] RunIn(string folder, params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
		{
			WorkingDirectory = folder,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			StandardOutputEncoding = Encoding.UTF8,
		};
		using (Process process = Process.Start(start))
		{
			process.StandardInput.Write(string.Join("\n", commands) + "\n");
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
		}
	}

	/// <summary>The lines of each `show`, from its `level` line on.</summary>
	public static string[][] Shows(string[] lines)
	{
		int[] starts = Enumerable.Range(0, lines.Length).Where(i => lines[i].StartsWith("level ")).Append(lines.Length).ToArray();
		return starts.Zip(starts.Skip(1), (from, to) => lines[from..to]).ToArray();
	}

	/// <summary>Asserts that the object's line of the last `show` says active or inactive.</summary>
	public static void Active(string[] lines, string name, bool active)
	{
		string line = lines.Last(l => l.StartsWith(name + " "));
		Assert.StartsWith(name + (active ? " active" : " inactive"), line);
	}

	/// <summary>The component's line of the last `show` that holds the field.</summary>
	public static string Field(string[] lines, string field)
	{
		return lines.Last(l => l.Contains(" " + field + "="));
	}
}
