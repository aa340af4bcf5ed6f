/*
 * Starts the main window over a 256-byte configuration map, optionally loaded from the file named
 * in the first argument. Each of the four PerComponent rows works on a copy of its 64-byte slice.
 * When a row reports a change, its slice is written back into the map and the whole map is saved
 * to the file. A WinForms timer watches for TokenWaitForm and finishes or clears the waiting row.
 * When a server address is given, software and firmware update checks start as the form is first
 * shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyraTro.Core;
using CyraTro.Updater;
using MD1Config;

namespace Example
{
    /// <summary>
    /// The configuration program's main window, as far as the three parts need one: four
    /// peripheral rows over the device's 4 x 64 byte configuration memory, two coloured radio
    /// buttons, a login and the update check.
    /// Example.exe [configuration file] [update server address]
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : null;
            string server = args.Length > 1 ? args[1] : null;

            TranslatorObject translator = new TranslatorObject("cs_CZ");
            ToolTip toolTip = new ToolTip();
            translator.SetTranslatorMode(true);

            DataMapObject map = new DataMapObject(4 * 64);
            if (file != null)
            {
                // The result is not checked. A missing file leaves the map as created, and a short
                // file overwrites only its leading bytes.
                map.SetCharBuffer(file);
            }

            Form form = new Form { Name = "MainForm", Text = "Konfigurace MD1", BackColor = Color.LightYellow, ClientSize = new Size(500, 225), AutoSize = true };
            PerComponent[] rows = new PerComponent[4];
            for (int i = 1; i <= 4; i++)
            {
                // Rows sit 36 pixels apart; for example, row 4 goes at y = 10 + 3 * 36 = 118.
                PerComponent row = new PerComponent(translator, toolTip) { Index = i, Location = new Point(10, 10 + (i - 1) * 36) };
                // Row i covers bytes (i - 1) * 64 onward; for example, row 3 covers bytes 128 to
                // 191.
                row.Data = map.GetPartialDataMap((i - 1) * 64, 64);
                row.State = 0;
                row.OnPerypheryChanged += (sender, e) =>
                {
                    PerComponent changed = (PerComponent)sender;
                    // The row comes from sender rather than i. The lambda captures the loop's
                    // single i, which is already 5 by the time any row raises the event.
                    map.SetPartialDataMap(changed.Data, (changed.Index - 1) * 64, 64);
                    if (file != null)
                    {
                        // The whole 256-byte buffer is rewritten on every change, and only when a
                        // file was given.
                        File.WriteAllBytes(file, map.GetByteBuffer());
                    }
                    Console.WriteLine(changed.Index + " " + ((PerypherySaveEventArgs)e).TypeOfOperation + " " + changed.CompName);
                };
                rows[i - 1] = row;
                form.Controls.Add(row);
            }

            form.Controls.Add(new CustomRadioButton { Name = "customRadioButton1", Text = "Den", Checked = true, OnColor = Color.Green, OffColor = Color.Gray, Location = new Point(20, 160) });
            form.Controls.Add(new CustomRadioButton { Name = "customRadioButton2", Text = "Noc", OnColor = Color.Blue, OffColor = Color.Gray, Location = new Point(140, 160) });

            Button login = new Button { Name = "loginButton", Text = "Přihlásit", BackColor = Color.LightYellow, Location = new Point(20, 190) };
            login.Click += (sender, e) =>
            {
                LoginForm loginForm = new LoginForm(translator);
                loginForm.ShowDialog(form);
                // The ShowDialog result is ignored, so the login is printed even after a cancel.
                Console.WriteLine("Login: " + loginForm.GetLogin());
            };
            form.Controls.Add(login);
            translator.TranslateTextsAntToolTips(form, toolTip);

            // Stand-in for the device: the device's learning has no code in this project. About a
            // second after a TokenWaitForm opens, the waiting row gets what the device reports for
            // a learned peripheral; a wait the user cancelled leaves its row marked waiting, which
            // is cleared.
            bool waitFormSeen = false;
            // This is a Windows Forms timer, so ticks run on the UI thread and may touch the rows
            // directly.
            Timer learning = new Timer { Interval = 500 };
            learning.Tick += (sender, e) =>
            {
                bool waitFormOpen = Application.OpenForms.OfType<TokenWaitForm>().Any();
                // The first tick that sees a wait form only marks it. The row is handled on the
                // next tick, 500 ms later, if the form is still open.
                if (waitFormOpen && !waitFormSeen)
                {
                    waitFormSeen = true;
                    return;
                }
                // Resetting the mark means the next wait form again needs two ticks.
                waitFormSeen = false;
                foreach (PerComponent row in rows.Where(r => r.IsWaiting))
                {
                    // An open wait form means learning succeeded: the row leaves the waiting state
                    // and its edit dialog opens. A closed one means the user cancelled, so only
                    // the waiting mark is cleared.
                    if (waitFormOpen)
                    {
                        row.CompType = "1";
                        row.IsWaiting = false;
                        row.ShowEditFormDialog();
                        row.State = 0;
                    }
                    else
                    {
                        row.IsWaiting = false;
                    }
                }
            };
            learning.Start();

            if (server != null)
            {
                // The running assembly's version is the one each checker compares against.
                Version version = typeof(Program).Assembly.GetName().Version;
                UpdateChecker software = new UpdateChecker(server, "update.xml", version, true, translator, toolTip);
                software.OnUpdateCheckDone += (sender, e) =>
                {
                    if (software.IsNewVersion)
                    {
                        software.ShowDialog();
                    }
                };
                software.OnStartUpdateSw += (sender, e) => Console.WriteLine("Update: " + software.ManifestUpdatePath);
                software.OnUpdateCheckError += (sender, e) => Console.WriteLine("Update error: " + ((UpdaterEventArgs)e).GetMessage());

                UpdateChecker firmware = new UpdateChecker(server, "update.xml", version, false, translator, toolTip);
                // A check that produced no stream reports 0 bytes.
                firmware.OnUpdateCheckDone += (sender, e) => Console.WriteLine("Firmware: newer " + firmware.IsNewVersion + ", "
                    + (firmware.BinaryReaderStream == null ? 0 : firmware.BinaryReaderStream.BaseStream.Length) + " bytes");
                firmware.OnUpdateCheckError += (sender, e) => Console.WriteLine("Firmware error: " + ((UpdaterEventArgs)e).GetMessage());

                // Shown fires only the first time the form appears, so each check starts once. The
                // calls are not awaited, and the handlers above report their outcome.
                form.Shown += (sender, e) =>
                {
                    software.CheckSwNewUpdateAsync();
                    firmware.CheckFwNewUpdateAsync("cs_CZ");
                };
            }

            Application.Run(form);
        }
    }
}
