/*
 * Drives the real main window and its Settings dialog end to end. Start writes both data files and
 * shows the window, and InSettings opens the dialog from the menu, running a test's action inside
 * the dialog's modal loop. Field reads private controls by reflection, and FtpLine and HttpLine
 * build data rows whose user and password are encrypted by the same Security class the forms use.
 * Dispose closes the window and deletes both files, so no test sees another's data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Snippets.Tests
{
    /// <summary>
    /// The program's jobs, run through its own forms. The forms read their data files beside the
    /// test host, so each test writes both files first and removes them afterwards.
    /// </summary>
    public class SnippetsTests : IDisposable
    {
        /// <summary>
        /// Same path that LoadFTPServers and LoadHTTPServers build from StartupPath plus a
        /// backslash and the file name.
        /// </summary>
        private static readonly string FtpFile = Path.Combine(Application.StartupPath, "ftpservers.dat");
        private static readonly string HttpFile = Path.Combine(Application.StartupPath, "httpservers.dat");
        private readonly Security sec = new Security();
        /// <summary>
        /// xUnit makes a new instance for each test, and each constructor run replaces the static
        /// list boxes, so this window owns them for the test.
        /// </summary>
        private readonly frmSnippets main = new frmSnippets();
        /// <summary>
        /// Captions of the forms InSettings closed before reaching the dialog, in the order they
        /// were closed.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        public void Dispose()
        {
            main.Dispose();
            // File.Delete does not throw on an absent file, so tests that delete a file themselves
            // still clean up.
            File.Delete(FtpFile);
            File.Delete(HttpFile);
        }

        private static T Field<T>(object form, string name)
        {
            // Searches static fields too, so the static list boxes are found; a wrong name makes
            // GetField return null and the call throw.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(form);
        }

        private string HttpLine(string name)
        {
            // Gives four comma-separated fields; Base64 holds no comma, so Split(',') keeps the
            // fields aligned.
            return name + "," + sec.Encrypt("u") + "," + sec.Encrypt("pw") + ",False";
        }

        private string FtpLine(string name, string user, string port)
        {
            // Port is passed as text, so a test can give a value that is not a number.
            return name + "," + sec.Encrypt(user) + "," + sec.Encrypt("pw") + "," + port + ",True,False,/pub";
        }

        private void Start(string[] ftpLines, string[] httpLines)
        {
            File.WriteAllLines(FtpFile, new[] { "header" }.Concat(ftpLines));
            File.WriteAllLines(HttpFile, new[] { "header" }.Concat(httpLines));
            // Show raises Load, which fills both lists from the files just written.
            main.Show();
        }

        /// <summary>
        /// Open Settings from the main window's menu and run the action inside the dialog, which
        /// is modal; the action must close it. A message box shown while the dialog loads is
        /// closed first and its caption kept in messages.
        /// </summary>
        private void InSettings(Action<frmSettings> action)
        {
            // Declared first so the lambda can queue itself again.
            Action run = null;
            run = () =>
            {
                // Any newer form that is not the dialog has its caption recorded and is closed,
                // and the check is queued again until the dialog is on top.
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (top is frmSettings)
                {
                    action((frmSettings)top);
                    return;
                }
                messages.Add(top.Text);
                top.Close();
                main.BeginInvoke(run);
            };
            // Queued before the click because PerformClick opens the modal dialog and returns only
            // after it closes; the dialog's message loop runs the queued callback.
            main.BeginInvoke(run);
            Field<ToolStripMenuItem>(main, "settingsToolStripMenuItem").PerformClick();
        }

        private static void RightClickRowHeader(DataGridView grid, int row)
        {
            // Column index -1 gives the row header cell, and the click lands at its centre.
            Rectangle header = grid.GetCellDisplayRectangle(-1, row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, header.X + header.Width / 2, header.Y + header.Height / 2, 0);
            // Down then up, through the protected handlers, so the grid sees a whole right click
            // on that header.
            foreach (string method in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
        }

        private static string[] Names(frmSettings settings, string grid)
        {
            // Leaves out the placeholder new row at the end of an editable grid and reads column 0
            // as the name.
            return Field<DataGridView>(settings, grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value).ToArray();
        }

        /// <summary>
        /// Open Settings and read the server names that its FTP and HTTP grids loaded.
        /// </summary>
        private string[][] LoadedNames()
        {
            // Set inside the dialog; PerformClick blocks until it closes, so the value is ready at
            // the return.
            string[][] names = null;
            InSettings(settings =>
            {
                names = new[] { Names(settings, "dgvFTPSettings"), Names(settings, "dgvHTTPSettings") };
                settings.Close();
            });
            return names;
        }

        [Fact]
        public void StartShowsServerNames()
        {
            Start(new[] { FtpLine("ftp.a/", "u", "21") }, new[] { HttpLine("web.a/") });

            Assert.Equal(new object[] { "ftp.a/" }, Field<ListBox>(main, "lstFTPServers").Items.Cast<object>());
            Assert.Equal(new object[] { "web.a/" }, Field<ListBox>(main, "lstHTTPServers").Items.Cast<object>());
        }

        [Fact]
        public void SettingsShowStoredValuesAndOkSavesThem()
        {
            // Stored before the dialog opens, so its check boxes should show true and false.
            Properties.Settings.Default.SelectSyntax = true;
            Properties.Settings.Default.ShowToolTips = false;
            Properties.Settings.Default.Save();
            Start(new[] { FtpLine("ftp.a/", "bob", "2121") }, new[] { "web.a/," + sec.Encrypt("amy") + "," + sec.Encrypt("secret") + ",True" });
            object[] ftpRow = null, httpRow = null;
            bool selectSyntax = false, toolTips = true;

            InSettings(settings =>
            {
                DataGridView ftp = Field<DataGridView>(settings, "dgvFTPSettings");
                DataGridView http = Field<DataGridView>(settings, "dgvHTTPSettings");
                ftpRow = ftp.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
                httpRow = http.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
                selectSyntax = Field<CheckBox>(settings, "cbSelectSyntax").Checked;
                toolTips = Field<CheckBox>(settings, "ckbToolTips").Checked;

                ftp.Rows[0].Cells[0].Value = "ftp.b";
                http.Rows.Add("web.b", "carl", "", false);
                Field<CheckBox>(settings, "cbSelectSyntax").Checked = false;
                Field<CheckBox>(settings, "ckbToolTips").Checked = true;
                Field<Button>(settings, "btnOK").PerformClick();
            });

            // The dialog is expected to show decrypted user and password, port 2121 as an int and
            // the flags as bools.
            Assert.Equal(new object[] { "ftp.a/", "bob", "pw", 2121, true, false, "/pub" }, ftpRow);
            Assert.Equal(new object[] { "web.a/", "amy", "secret", true }, httpRow);
            Assert.True(selectSyntax);
            Assert.False(toolTips);
            Assert.Empty(Application.OpenForms.OfType<frmSettings>());

            string[] httpLines = File.ReadAllLines(HttpFile).Skip(1).Where(l => l != "").ToArray();
            // Saved names are expected to end in a slash: "web.b" comes back as "web.b/".
            Assert.Equal(new[] { "web.a/", "web.b/" }, httpLines.Select(l => l.Split(',')[0]));
            // Plain user and password text must not appear, since those fields are saved
            // encrypted.
            Assert.DoesNotContain(httpLines, l => l.Contains("amy") || l.Contains("secret") || l.Contains("carl"));
            Assert.StartsWith("ftp.b/,", File.ReadAllLines(FtpFile)[1]);
            // After OK the main window's lists hold the saved names.
            Assert.Equal(new object[] { "ftp.b/" }, Field<ListBox>(main, "lstFTPServers").Items.Cast<object>());
            Assert.Equal(new object[] { "web.a/", "web.b/" }, Field<ListBox>(main, "lstHTTPServers").Items.Cast<object>());

            // The main window stores the settings when it closes, so a new start reads them back.
            main.Close();
            // Reload drops the in-memory values and rereads the stored ones, which FormClosed
            // saved.
            Properties.Settings.Default.Reload();
            Assert.False(Properties.Settings.Default.SelectSyntax);
            Assert.True(Properties.Settings.Default.ShowToolTips);
        }

        [Fact]
        public void MissingFileShowsMessageAndLeavesGridEmpty()
        {
            Start(new[] { FtpLine("a/", "u", "21") }, new string[0]);
            // Deleted after the main window loaded, so only the dialog's read of the HTTP file
            // fails.
            File.Delete(HttpFile);

            string[][] names = LoadedNames();

            Assert.Equal(new[] { "Error" }, messages);
            Assert.Equal(new[] { "a/" }, names[0]);
            Assert.Empty(names[1]);
        }

        [Fact]
        public void ShortLineStopsLoadingAndKeepsRowsReadSoFar()
        {
            // The middle line has two fields; loading is expected to stop there, so "c/" is
            // dropped as well.
            Start(new[] { FtpLine("a/", "u", "21"), "b/,short", FtpLine("c/", "u", "21") }, new string[0]);

            Assert.Equal(new[] { "a/" }, LoadedNames()[0]);
        }

        [Fact]
        public void DeleteRowRemovesTheRowWhoseHeaderWasClicked()
        {
            Start(new[] { FtpLine("a/", "u", "21"), FtpLine("b/", "u", "21"), FtpLine("c/", "u", "21") },
                new[] { HttpLine("a/"), HttpLine("b/"), HttpLine("c/") });
            string[] ftp = null, http = null;

            InSettings(settings =>
            {
                // Row 2 of the FTP grid is "c/" and row 1 of the HTTP grid is "b/".
                RightClickRowHeader(Field<DataGridView>(settings, "dgvFTPSettings"), 2);
                Field<ToolStripMenuItem>(settings, "deleteFTPRowToolStripMenuItem").PerformClick();
                RightClickRowHeader(Field<DataGridView>(settings, "dgvHTTPSettings"), 1);
                Field<ToolStripMenuItem>(settings, "deleteHTTPRowToolStripMenuItem").PerformClick();
                ftp = Names(settings, "dgvFTPSettings");
                http = Names(settings, "dgvHTTPSettings");
                settings.Close();
            });

            Assert.Equal(new[] { "a/", "b/" }, ftp);
            Assert.Equal(new[] { "a/", "c/" }, http);
        }

        [Fact]
        public void EmptyLineIsPassedOver()
        {
            // Both loaders are expected to skip the empty line between the two rows.
            Start(new[] { FtpLine("a/", "u", "21"), "", FtpLine("d/", "u", "21") }, new[] { HttpLine("a/"), "", HttpLine("d/") });

            Assert.Equal(new[] { new[] { "a/", "d/" }, new[] { "a/", "d/" } }, LoadedNames());
        }

        [Fact]
        public void PortThatIsNotANumberLoadsAs21()
        {
            // An empty port field is expected to load as the int 21.
            Start(new[] { FtpLine("a/", "u", "") }, new string[0]);
            object port = null;

            InSettings(settings =>
            {
                port = Field<DataGridView>(settings, "dgvFTPSettings").Rows[0].Cells[3].Value;
                settings.Close();
            });

            Assert.Equal(21, port);
        }
    }
}
