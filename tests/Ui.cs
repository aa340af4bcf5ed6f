using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helpers: answers modal dialogs from a Windows Forms Timer, finds controls by name and
/// raises their events as the user would.
/// </summary>
static class Ui
{
    /// <summary>
    /// Runs act on the first shown form of type T, from a Timer started before ShowDialog.
    /// </summary>
    public static void Answer<T>(Action<T> act) where T : Form
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form != null)
            {
                timer.Stop();
                act(form);
            }
        };
        timer.Start();
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    public static void Click(Control parent, string name)
    {
        Find<Button>(parent, name).PerformClick();
    }

    /// <summary>
    /// Raises a control's event through its protected On... method, as a key press or a mouse
    /// button would.
    /// </summary>
    public static void Raise(Control control, string onMethod, EventArgs e)
    {
        typeof(Control).GetMethod(onMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    public static void MiddleClick(Control control)
    {
        Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Middle, 1, 1, 1, 0));
    }

    /// <summary>
    /// Pumps messages until done or ten seconds have passed.
    /// </summary>
    public static bool WaitFor(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return done();
    }
}

/// <summary>
/// The lng folder under Application.StartupPath, made for a test and removed with the files it
/// wrote.
/// </summary>
class LngFolder : IDisposable
{
    public readonly string Path = Application.StartupPath + "/lng";
    readonly bool m_created;
    readonly string[] m_files;

    public LngFolder(params string[] languages)
    {
        m_created = !Directory.Exists(Path);
        Directory.CreateDirectory(Path);
        m_files = languages.SelectMany(l => new[] { l, "help_" + l }).Select(l => Path + "/" + l + ".xml").ToArray();
    }

    public void Dispose()
    {
        foreach (string file in m_files)
        {
            File.Delete(file);
        }
        if (m_created)
        {
            Directory.Delete(Path, true);
        }
    }
}
