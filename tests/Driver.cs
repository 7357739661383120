using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The engine stand-in and the app keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the app through the example's host, each time with a data folder of its own, and reads
/// the screens that the engine stand-in writes.
/// </summary>
public static class Driver
{
    public static readonly string SampleFile = Path.Combine(AppContext.BaseDirectory, "data", "tournament.json");

    public static string NewFolder()
    {
        return Path.Combine(Path.GetTempPath(), "rugby-tests", Guid.NewGuid().ToString("N"));
    }

    public static Host Start(params string[] args)
    {
        return new Host(new[] { "--data", NewFolder() }.Concat(args).ToArray());
    }

    /// <summary>
    /// Started and past the splash, on the start screen.
    /// </summary>
    public static Host StartScreen(params string[] args)
    {
        Host host = Start(args);
        host.Run("tap");
        return host;
    }

    /// <summary>
    /// A served folder holding the sample data, changed by edit; returns its file URL.
    /// </summary>
    public static string Serve(string folder, Func<string, string> edit)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "tournament.json"), edit(File.ReadAllText(SampleFile)));
        return new Uri(folder + Path.DirectorySeparatorChar).AbsoluteUri;
    }

    public static Hashtable Sample()
    {
        return (Hashtable) MiniJSON.JsonDecode(File.ReadAllText(SampleFile));
    }

    public static string[] Lines(this Host host)
    {
        return host.ScreenText.Split(Environment.NewLine).Select(line => line.Trim()).ToArray();
    }

    /// <summary>
    /// The number of the first button that shows content, e.g. "[NZL]" or "VS".
    /// </summary>
    public static int Button(this Host host, string content, int skip = 0)
    {
        return host.Lines().Select(line => Regex.Match(line, @"^\((\d+)\) (.*)$"))
            .Where(m => m.Success && m.Groups[2].Value == content)
            .Select(m => int.Parse(m.Groups[1].Value)).Skip(skip).First();
    }

    public static Host Press(this Host host, string content, int skip = 0)
    {
        host.Run("tap " + host.Button(content, skip));
        return host;
    }

    /// <summary>
    /// The screen's lines with the button numbers taken off.
    /// </summary>
    public static string[] Contents(this Host host)
    {
        return host.Lines().Select(line => Regex.Replace(line, @"^\(\d+\) ", "")).ToArray();
    }

    /// <summary>
    /// The screen's contents on one line, e.g. "Won Matches: | 1".
    /// </summary>
    public static string Text(this Host host)
    {
        return string.Join(" | ", host.Contents());
    }
}
