using System;
using System.Collections.Generic;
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
        private static readonly string FtpFile = Path.Combine(Application.StartupPath, "ftpservers.dat");
        private static readonly string HttpFile = Path.Combine(Application.StartupPath, "httpservers.dat");
        private readonly Security sec = new Security();
        private readonly frmSnippets main = new frmSnippets();
        private readonly List<string> messages = new List<string>();

        public void Dispose()
        {
            main.Dispose();
            File.Delete(FtpFile);
            File.Delete(HttpFile);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(form);
        }

        private string FtpLine(string name, string user, string port)
        {
            return name + "," + sec.Encrypt(user) + "," + sec.Encrypt("pw") + "," + port + ",True,False,/pub";
        }

        private void Start(string[] ftpLines, string[] httpLines)
        {
            File.WriteAllLines(FtpFile, new[] { "header" }.Concat(ftpLines));
            File.WriteAllLines(HttpFile, new[] { "header" }.Concat(httpLines));
            main.Show();
        }

        /// <summary>
        /// Open Settings from the main window's menu and run the action inside the dialog, which
        /// is modal; the action must close it. A message box shown while the dialog loads is
        /// closed first and its caption kept in messages.
        /// </summary>
        private void InSettings(Action<frmSettings> action)
        {
            Action run = null;
            run = () =>
            {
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
            main.BeginInvoke(run);
            Field<ToolStripMenuItem>(main, "settingsToolStripMenuItem").PerformClick();
        }

        private static string[] Names(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value).ToArray();
        }

        [Fact]
        public void StartShowsServerNames()
        {
            Start(new[] { FtpLine("ftp.a/", "u", "21") }, new[] { "web.a/," + sec.Encrypt("") + "," + sec.Encrypt("") + ",False" });

            Assert.Equal(new object[] { "ftp.a/" }, Field<ListBox>(main, "lstFTPServers").Items.Cast<object>());
            Assert.Equal(new object[] { "web.a/" }, Field<ListBox>(main, "lstHTTPServers").Items.Cast<object>());
        }

        [Fact]
        public void SettingsShowStoredValuesAndOkSavesThem()
        {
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

            Assert.Equal(new object[] { "ftp.a/", "bob", "pw", 2121, true, false, "/pub" }, ftpRow);
            Assert.Equal(new object[] { "web.a/", "amy", "secret", true }, httpRow);
            Assert.True(selectSyntax);
            Assert.False(toolTips);
            Assert.Empty(Application.OpenForms.OfType<frmSettings>());

            string[] httpLines = File.ReadAllLines(HttpFile).Skip(1).Where(l => l != "").ToArray();
            Assert.Equal(new[] { "web.a/", "web.b/" }, httpLines.Select(l => l.Split(',')[0]));
            Assert.DoesNotContain(httpLines, l => l.Contains("amy") || l.Contains("secret") || l.Contains("carl"));
            Assert.StartsWith("ftp.b/,", File.ReadAllLines(FtpFile)[1]);
            Assert.Equal(new object[] { "ftp.b/" }, Field<ListBox>(main, "lstFTPServers").Items.Cast<object>());
            Assert.Equal(new object[] { "web.a/", "web.b/" }, Field<ListBox>(main, "lstHTTPServers").Items.Cast<object>());

            // The main window stores the settings when it closes, so a new start reads them back.
            main.Close();
            Properties.Settings.Default.Reload();
            Assert.False(Properties.Settings.Default.SelectSyntax);
            Assert.True(Properties.Settings.Default.ShowToolTips);
        }

        [Fact]
        public void MissingFileShowsMessageAndLeavesGridEmpty()
        {
            Start(new[] { FtpLine("a/", "u", "21") }, new string[0]);
            File.Delete(HttpFile);
            string[] ftp = null, http = null;

            InSettings(settings =>
            {
                ftp = Names(Field<DataGridView>(settings, "dgvFTPSettings"));
                http = Names(Field<DataGridView>(settings, "dgvHTTPSettings"));
                settings.Close();
            });

            Assert.Equal(new[] { "Error" }, messages);
            Assert.Equal(new[] { "a/" }, ftp);
            Assert.Empty(http);
        }

        [Fact]
        public void ShortLineStopsLoadingAndKeepsRowsReadSoFar()
        {
            Start(new[] { FtpLine("a/", "u", "21"), "b/,short", FtpLine("c/", "u", "21") }, new string[0]);
            string[] names = null;

            InSettings(settings =>
            {
                names = Names(Field<DataGridView>(settings, "dgvFTPSettings"));
                settings.Close();
            });

            Assert.Equal(new[] { "a/" }, names);
        }
    }
}
