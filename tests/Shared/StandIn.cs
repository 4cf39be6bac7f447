using System;
using System.IO;
using System.ServiceModel;

/// <summary>Runs the registration service stand-in on 127.0.0.1 for a test, with no uploads kept yet.</summary>
public sealed class StandIn : IDisposable
{
    private readonly ServiceHost host;

    public StandIn()
    {
        File.Delete(Path.Combine(BRSService.Program.Folder, "Uploads.xml"));
        host = BRSService.Program.Open();
    }

    public void Dispose()
    {
        host.Close();
    }
}
