using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: starts from a new database (the client's .mdb beside the running test host
/// is deleted and its shipped .sql put there, so the Jet stand-in recreates it), and answers the
/// message boxes and file dialogs the client shows, recording their texts.
/// </summary>
public abstract class UiTest : IDisposable
{
    /// <summary>Folder of the running test host, where the client looks for its files.</summary>
    public static readonly string AppPath = Path.GetDirectoryName(Application.ExecutablePath);

    /// <summary>Texts of the message boxes answered, as "caption: text".</summary>
    public readonly List<string> Messages = new List<string>();

    /// <summary>
    /// Answers to give, in order: a button's text ("Yes", "No", "OK", "Cancel") for a message box,
    /// a path (or "Cancel") for a file or folder dialog. With none queued a message box gets OK or Yes.
    /// </summary>
    public readonly Queue<string> Answers = new Queue<string>();

    private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

    private static readonly FileStream turn;

    /// <summary>
    /// The clients' test assemblies share the test host's folder and the stand-in's port, so they
    /// run one at a time: each holds this lock until its process ends.
    /// </summary>
    static UiTest()
    {
        turn = new FileStream(Path.Combine(AppPath, "FENDABEX.tests.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        while (true)
        {
            try
            {
                turn.Lock(0, 1);
                return;
            }
            catch (IOException)
            {
                Thread.Sleep(200);
            }
        }
    }

    protected UiTest()
    {
        string output = AppDomain.CurrentDomain.BaseDirectory;
        foreach (string sql in Directory.GetFiles(output, "IXDATO_*.sql"))
        {
            File.Delete(Path.ChangeExtension(Path.Combine(AppPath, Path.GetFileName(sql)), ".mdb"));
            File.Copy(sql, Path.Combine(AppPath, Path.GetFileName(sql)), true);
        }
        foreach (string dir in new[] { "Album", "images" })
            foreach (string file in Directory.Exists(Path.Combine(output, dir)) ? Directory.GetFiles(Path.Combine(output, dir), "*", SearchOption.AllDirectories) : new string[0])
            {
                string target = Path.Combine(AppPath, file.Substring(output.Length).TrimStart('/'));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        timer.Tick += delegate { AnswerOpenDialogs(); };
        timer.Start();
    }

    public virtual void Dispose()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            f.Dispose();
        timer.Dispose();
    }

    private void AnswerOpenDialogs()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (f.GetType().Name == "MessageBoxForm" && f.Visible)
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add(f.Text + ": " + text.GetValue(f));
                List<Button> buttons = All<Button>(f).ToList();
                string answer = Answers.Count > 0 ? Answers.Dequeue() : null;
                Button button = buttons.FirstOrDefault(b => b.Text.Replace("&", "") == answer)
                    ?? buttons.FirstOrDefault(b => b.Text == "OK" || b.Text.Replace("&", "") == "Yes") ?? buttons[0];
                button.PerformClick();
            }
            else if (f.GetType().Name == "DialogForm" && f.Visible)
            {
                string answer = Answers.Count > 0 ? Answers.Dequeue() : "Cancel";
                ComboBox name = All<ComboBox>(f).FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                if (answer != "Cancel" && name != null)
                    name.Text = answer;
                FolderBrowserDialog folder = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) as FolderBrowserDialog;
                if (answer != "Cancel" && folder != null)
                    folder.SelectedPath = answer;
                All<Button>(f).First(b => answer == "Cancel" ? b.Text == "Cancel" : (b.Text == "Open" || b.Text == "Save" || b.Text == "OK")).PerformClick();
            }
            else if (f.Modal && f.Visible)
            {
                // Any other dialog (an unhandled exception) would block the test.
                Messages.Add("Unexpected " + f.GetType().Name + ": " + f.Text);
                f.Close();
            }
        }
    }

    public static IEnumerable<T> All<T>(Control root) where T : Control
    {
        foreach (Control c in root.Controls)
        {
            if (c is T)
                yield return (T)c;
            foreach (T inner in All<T>(c))
                yield return inner;
        }
    }

    /// <summary>The control of that name on a form.</summary>
    public static T Get<T>(Control root, string name) where T : Control
    {
        return All<T>(root).First(c => c.Name == name);
    }

    /// <summary>The menu item of that name on a form's menu strip.</summary>
    public static ToolStripMenuItem Menu(Form form, string name)
    {
        return Items(All<MenuStrip>(form).First().Items).First(i => i.Name == name);
    }

    private static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
    {
        foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
        {
            yield return item;
            foreach (ToolStripMenuItem inner in Items(item.DropDownItems))
                yield return inner;
        }
    }

    /// <summary>Runs the message loop until the condition holds, or fails after the timeout.</summary>
    public static void Until(Func<bool> condition, int seconds = 30)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }
}
