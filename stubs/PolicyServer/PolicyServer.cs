// Stand-in for the remote policy server that LoadRemotePolicy reads: it serves the host's
// '|'-separated lists and a blank promo image as files on this machine, read through file://.
using System;
using System.IO;

public static class PolicyServer
{
	static readonly string folder = Path.Combine(Path.GetTempPath(), "policy-" + Environment.ProcessId);

	/// <summary>Serves the text under the name and gives its address.</summary>
	public static string Serve(string name, string text)
	{
		Directory.CreateDirectory(folder);
		string path = Path.Combine(folder, name);
		File.WriteAllText(path, text);
		return new Uri(path).AbsoluteUri;
	}

	/// <summary>The address of a blank 1x1 PNG: the promo art is missing.</summary>
	public static string BlankImage()
	{
		Directory.CreateDirectory(folder);
		string path = Path.Combine(folder, "blank.png");
		File.WriteAllBytes(path, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
		return new Uri(path).AbsoluteUri;
	}

	/// <summary>An address on this machine where nothing answers.</summary>
	public static string Nowhere() { return new Uri(Path.Combine(folder, "missing.txt")).AbsoluteUri; }
}
