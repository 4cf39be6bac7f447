using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Runs the registration service stand-in (BRSService.exe, beside the tests) on 127.0.0.1 for a
/// test, with no uploads kept yet, as its own program as the clients meet it.
/// </summary>
public sealed class StandIn : IDisposable
{
    public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
    private readonly Process process;

    public StandIn()
    {
        File.Delete(Path.Combine(Folder, "Uploads.xml"));
        process = Process.Start(new ProcessStartInfo("mono", "BRSService.exe") { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardOutput = true });
        process.StandardOutput.ReadLine(); // "... listening on ..."
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
    }
}
