using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// KillSwitch is true when another copy of the same program already runs. Each program locks
/// a file named after its own assembly in the temp folder, so LandeLio and FMUpdate do not block
/// each other. The lock is held until the process ends.
/// </summary>
public class OneInstance
{
    private static FileStream lockFile;

    public OneInstance(Form form)
    {
        string name = form.GetType().Assembly.GetName().Name;
        FileStream stream = new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"),
            FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        try
        {
            stream.Lock(0, 1);
            lockFile = stream;
        }
        catch (IOException)
        {
            stream.Close();
            KillSwitch = true;
            // The caller closes the form from its constructor, which disposes it, and
            // Application.Run would then throw; the process ends quietly here instead.
            form.Disposed += delegate { Environment.Exit(0); };
        }
    }

    public bool KillSwitch { get; private set; }
}
