using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Snippets
{
    #region frmSnippets

    /// <summary>
    /// Snippets main window
    /// </summary>
    public class frmSnippets : Form
    {
        #region Fields

        private MenuStrip msMain;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private Label lblFTPServers;
        private Label lblHTTPServers;
        // Static, so that the static loaders can fill the open window's lists.
        private static ListBox lstFTPServers;
        private static ListBox lstHTTPServers;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public frmSnippets()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region frmSnippets_Load

        /// <summary>
        /// frmSnippets Load event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void frmSnippets_Load(object sender, EventArgs e)
        {
            LoadFTPServers();
            LoadHTTPServers();
        }

        #endregion

        #region frmSnippets_FormClosed

        /// <summary>
        /// frmSnippets FormClosed event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">FormClosedEventArgs e</param>
        private void frmSnippets_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Keep the settings that frmSettings applied for the next start.
            Properties.Settings.Default.Save();
        }

        #endregion

        #region settingsToolStripMenuItem_Click

        /// <summary>
        /// settingsToolStripMenuItem Click event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmSettings settings = new frmSettings())
            {
                settings.ShowDialog(this);
            }
        }

        #endregion

        #region LoadFTPServers

        /// <summary>
        /// Load the FTP server names from the FTP data file.
        /// </summary>
        public static void LoadFTPServers()
        {
            LoadServers(lstFTPServers, Application.StartupPath + @"\ftpservers.dat");
        }

        #endregion

        #region LoadHTTPServers

        /// <summary>
        /// Load the HTTP server names from the HTTP data file.
        /// </summary>
        public static void LoadHTTPServers()
        {
            LoadServers(lstHTTPServers, Application.StartupPath + @"\httpservers.dat");
        }

        #endregion

        #region LoadServers

        /// <summary>
        /// Fill a list with the server names of a data file written by frmSettings.
        /// </summary>
        /// <param name="list">the list to fill</param>
        /// <param name="file">data file containing the servers</param>
        private static void LoadServers(ListBox list, string file)
        {
            list.Items.Clear();

            string[] lines;
            try
            {
                lines = File.ReadAllLines(file);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The first line is the column header and is skipped; field 0 of each later line is
            // the server name. A row without a name is saved as an empty line.
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i] != "")
                    list.Items.Add(lines[i].Split(',')[0]);
            }
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Create and lay out the form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.msMain = new MenuStrip();
            this.settingsToolStripMenuItem = new ToolStripMenuItem();
            this.lblFTPServers = new Label();
            this.lblHTTPServers = new Label();
            lstFTPServers = new ListBox();
            lstHTTPServers = new ListBox();
            this.msMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new ToolStripItem[] {
                this.settingsToolStripMenuItem});
            this.msMain.Location = new Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new Size(484, 24);
            this.msMain.TabIndex = 0;
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new Size(61, 20);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // lblFTPServers
            // 
            this.lblFTPServers.AutoSize = true;
            this.lblFTPServers.Location = new Point(12, 36);
            this.lblFTPServers.Name = "lblFTPServers";
            this.lblFTPServers.Size = new Size(67, 13);
            this.lblFTPServers.TabIndex = 1;
            this.lblFTPServers.Text = "FTP servers:";
            // 
            // lstFTPServers
            // 
            lstFTPServers.Location = new Point(12, 52);
            lstFTPServers.Name = "lstFTPServers";
            lstFTPServers.Size = new Size(224, 199);
            lstFTPServers.TabIndex = 2;
            // 
            // lblHTTPServers
            // 
            this.lblHTTPServers.AutoSize = true;
            this.lblHTTPServers.Location = new Point(248, 36);
            this.lblHTTPServers.Name = "lblHTTPServers";
            this.lblHTTPServers.Size = new Size(75, 13);
            this.lblHTTPServers.TabIndex = 3;
            this.lblHTTPServers.Text = "HTTP servers:";
            // 
            // lstHTTPServers
            // 
            lstHTTPServers.Location = new Point(248, 52);
            lstHTTPServers.Name = "lstHTTPServers";
            lstHTTPServers.Size = new Size(224, 199);
            lstHTTPServers.TabIndex = 4;
            // 
            // frmSnippets
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 263);
            this.Controls.Add(lstHTTPServers);
            this.Controls.Add(this.lblHTTPServers);
            this.Controls.Add(lstFTPServers);
            this.Controls.Add(this.lblFTPServers);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "frmSnippets";
            this.Text = "Snippets";
            this.Load += new EventHandler(this.frmSnippets_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmSnippets_FormClosed);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }

    #endregion
}
