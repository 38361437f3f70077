using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileMan22.Tests
{
    /// <summary>
    /// Each test runs in a fresh temp folder made the current directory, where the program keeps
    /// its files under their Windows names (config, skin, TrackList.txt). It drives Form1 through
    /// its own controls and handlers, and answers the modal boxes and dialogs they open.
    /// </summary>
    public abstract class Harness : IDisposable
    {
        protected const string Config = @"c:\MVATM\config.txt";
        protected const string DefaultGame = @"C:\Program Files\THQ\MX vs ATV Unleashed\";
        protected readonly string Dir;
        private readonly string oldDir;
        private readonly List<Form> forms = new List<Form>();

        /// <summary>Texts of the message boxes closed so far.</summary>
        protected readonly List<string> Messages = new List<string>();

        protected Harness()
        {
            oldDir = Environment.CurrentDirectory;
            Dir = Path.Combine(Path.GetTempPath(), "fm22-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            MakeJpg(@"c:\MVATM\skins\skin.jpg", 8);
        }

        public void Dispose()
        {
            foreach (Form f in forms)
                f.Dispose();
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(Dir, true);
        }

        protected static void MakeJpg(string path, int size)
        {
            using (Bitmap b = new Bitmap(size, size))
                b.Save(path, ImageFormat.Jpeg);
        }

        /// <summary>Lays out a game folder with installed and held tracks; returns its install folder.</summary>
        protected static string MakeGame(string game, string[] installed, params string[] held)
        {
            string use = Path.Combine(game, "data", "UserTracks");
            Directory.CreateDirectory(use);
            Directory.CreateDirectory(Path.Combine(game, "tracks"));
            foreach (string t in installed)
                File.WriteAllText(Path.Combine(use, t), "installed " + t);
            foreach (string t in held)
                File.WriteAllText(Path.Combine(game, "tracks", t), "held " + t);
            return use;
        }

        /// <summary>Shows a new Form1, as Main does; a folder given answers the folder dialog.</summary>
        protected Form1 Start(string pickFolder = null)
        {
            Form1 form = new Form1();
            forms.Add(form);
            if (pickFolder != null)
                Get<FolderBrowserDialog>(form, "fbd1").SelectedPath = pickFolder;
            Modal(() => form.Show());
            return form;
        }

        protected static T Get<T>(Form1 form, string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected static void Call(Form1 form, string handler, EventArgs e)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
        }

        protected static void Click(Form1 form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>A list's items in name order (Mono lists a folder in no set order).</summary>
        protected static string[] Items(Form1 form, string list)
        {
            return Get<ListBox>(form, list).Items.Cast<object>().Select(o => o.ToString()).OrderBy(n => n).ToArray();
        }

        protected static string ConfigLine(int number)
        {
            return File.ReadAllLines(Config)[number - 1];
        }

        /// <summary>
        /// Runs an action while a timer answers each modal form it opens: a message box is closed
        /// and its text kept in Messages; a file dialog gets its Open button clicked; any other
        /// dialog returns OK, or Cancel when ok is false.
        /// </summary>
        protected void Modal(Action action, bool ok = true)
        {
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Dictionary<Form, int> ticks = new Dictionary<Form, int>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (before.Contains(f))
                        continue;
                    int seen;
                    ticks.TryGetValue(f, out seen);
                    ticks[f] = ++seen;
                    // A file dialog is answered a second later: Mono's deadlocks when it is
                    // closed while it still makes thumbnails of the images in its folder.
                    Button open = Button(f, "Open");
                    if (seen != (open == null ? 1 : 10))
                        continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                    }
                    else if (ok && open != null)
                        open.PerformClick();
                    else
                        f.DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        private static Button Button(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                Button found = c as Button;
                if (found != null && found.Text == text)
                    return found;
                found = Button(c, text);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
