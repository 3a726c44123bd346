/*
 * Presents a settings dialog with two editable grids of FTP and HTTP server entries and two
 * checkboxes tied to Properties.Settings.Default. On load, each grid is filled from a
 * comma-separated file in the startup folder: the file's first non-empty line is passed over as a
 * header, and the user and password fields are decrypted. On OK, SaveDGVSettings writes each grid
 * back to its file in column order with those two fields encrypted, then frmSnippets reloads both
 * server lists and the dialog closes. Right-clicking a row header makes that row current and opens
 * a context menu whose single item removes the current row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Strings.Decoding;

namespace Snippets
{
    #region frmSettings

    /// <summary>
    /// Snippets settings form
    /// </summary>
    public class frmSettings : Form
    {
        #region Fields

        /// <summary>
        /// Holds the two context menus, which are created with this container, so disposing it also
        /// disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private CheckBox cbSelectSyntax;
        private Label lblFTPSettings;
        /// <summary>
        /// Cells are saved and loaded in column order, so a cell's index equals its field index in
        /// each line of ftpservers.dat: name, user, password, port, binary, web browse, folder.
        /// </summary>
        private DataGridView dgvFTPSettings;
        private ContextMenuStrip cmsFTP;
        private ToolStripMenuItem deleteFTPRowToolStripMenuItem;
        /// <summary>
        /// Uses the same index-to-field rule as the FTP grid, with four fields per line in
        /// httpservers.dat: name, user, password, binary.
        /// </summary>
        private DataGridView dgvHTTPSettings;
        private Label lblHTTPSettings;
        private ContextMenuStrip cmsHTTP;
        private ToolStripMenuItem deleteHTTPRowToolStripMenuItem;
        private CheckBox ckbToolTips;
        private DataGridViewTextBoxColumn colFTPName;
        private DataGridViewTextBoxColumn colFTPUser;
        private DataGridViewTextBoxColumn colFTPPassword;
        private DataGridViewTextBoxColumn colFTPPort;
        private DataGridViewCheckBoxColumn colFTPBinary;
        private DataGridViewCheckBoxColumn colFTPWebBrowse;
        private DataGridViewTextBoxColumn colFTPFolder;
        private DataGridViewTextBoxColumn colHTTPName;
        private DataGridViewTextBoxColumn colHTTPUser;
        private DataGridViewTextBoxColumn colHTTPPassword;
        private DataGridViewCheckBoxColumn colHTTPBinary;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public frmSettings()
        {
            // Builds the controls and wires every handler, including Load, which fills the grids
            // once the form is shown.
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region frmSettings_Load

        /// <summary>
        /// frmSettings Load event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            cbSelectSyntax.Checked = Properties.Settings.Default.SelectSyntax;
            ckbToolTips.Checked = Properties.Settings.Default.ShowToolTips;
            // Both files are read from the same folder that btnOK_Click writes them to, so entries
            // saved on OK come back the next time the dialog opens.
            this.LoadFTPServerSettings(Application.StartupPath + @"\ftpservers.dat");
            this.LoadHTTPServerSettings(Application.StartupPath + @"\httpservers.dat");
        }

        #endregion

        #region btnOK_Click

        /// <summary>
        /// btnOK Click event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //Apply settings
            Properties.Settings.Default.SelectSyntax = cbSelectSyntax.Checked;
            Properties.Settings.Default.ShowToolTips = ckbToolTips.Checked;

            //Save FTP server settings
            this.SaveDGVSettings(dgvFTPSettings, Application.StartupPath + @"\ftpservers.dat",0,1,2);

            //Save HTTP server settings
            this.SaveDGVSettings(dgvHTTPSettings, Application.StartupPath + @"\httpservers.dat", 0,1,2);

            //Reload the server lists
            frmSnippets.LoadFTPServers();
            // Runs only after both files are written, so the reloaded lists see the new entries.
            frmSnippets.LoadHTTPServers();

            // Setting DialogResult before Close gives a caller that used ShowDialog the OK result.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region LoadFTPServerSettings

        /// <summary>
        /// Load FTP server settings from a data file. 
        /// </summary>
        /// <param name="file">data file containing the settings</param>
        private void LoadFTPServerSettings(string file)
        {
            // A single Security instance decrypts every user and password field read from this
            // file.
            Security sec = new Security();

            StreamReader sr=null;

            // When the file cannot be opened (for example, on first run with no file yet), a
            // message box shows the error and the grid stays empty.
            try
            {
                sr = new StreamReader(file);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            bool header = false;
            // Peek returns -1 at the end of the stream, so the loop reads every line, including a
            // last line with no line break.
            while (sr.Peek() != -1)
            {
                string line = sr.ReadLine();
                // SaveDGVSettings writes an empty line for a row with no name; it is passed over.
                if (line == "")
                    continue;

                // Lines are split on every comma, so a field whose text holds a comma would push
                // later fields to higher indexes.
                string[] data = line.Split(',');

                if (header)
                {
                    // A line with too few fields throws inside this block; reading then stops, and
                    // only rows added before that line remain.
                    try
                    {
                        bool bweb;
                        // SaveDGVSettings writes checkbox values with bool.ToString as "True" or
                        // "False", which TryParse reads back; any other text leaves the value
                        // false.
                        bool.TryParse(data[5], out bweb);

                        bool bbin;
                        bool.TryParse(data[4], out bbin);

                        int port;
                        // A missing or non-numeric port falls back to 21; for example, "abc" gives
                        // 21 and "2121" stays 2121.
                        if (!int.TryParse(data[3],out port))
                            port=21;

                        //Add a row and add data
                        int row = dgvFTPSettings.Rows.Add();
                        dgvFTPSettings.Rows[row].Cells[0].Value = data[0];
                        // Fields 1 and 2 are stored encrypted, matching userIndex and passwordIndex
                        // passed as 1 and 2 from btnOK_Click.
                        dgvFTPSettings.Rows[row].Cells[1].Value = sec.Decrypt(data[1]);
                        dgvFTPSettings.Rows[row].Cells[2].Value = sec.Decrypt(data[2]);
                        dgvFTPSettings.Rows[row].Cells[3].Value = port;
                        dgvFTPSettings.Rows[row].Cells[4].Value = bbin;
                        dgvFTPSettings.Rows[row].Cells[5].Value = bweb;
                        dgvFTPSettings.Rows[row].Cells[6].Value = data[6];
                    }
                    catch (Exception)
                    {
                        sr.Close();
                        return;
                    }
                }

                // The first non-empty line only sets the flag and is never added as a row; for
                // example, a header followed by two server lines yields two rows.
                if (!header)
                {
                    header = true;
                }
            }

            // This is reached only when the end of the file is found; the early returns close the
            // reader themselves.
            sr.Close();
        }

        #endregion

        #region LoadHTTPServerSettings

        /// <summary>
        /// Load HTTP server settings from a data file. 
        /// </summary>
        /// <param name="file">file location</param>
        private void LoadHTTPServerSettings(string file)
        {
            Security sec = new Security();
            StreamReader sr=null;

            try
            {
                sr = new StreamReader(file);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Works like the FTP loader: the first non-empty line is treated as a header, and
            // empty lines are passed over.
            bool header = false;
            while (sr.Peek() != -1)
            {
                string line = sr.ReadLine();
                if (line == "")
                    continue;

                string[] data = line.Split(',');

                if (header)
                {
                    try
                    {
                        int row = dgvHTTPSettings.Rows.Add();
                        bool bbin;
                        // Field 3 holds the binary flag; text other than "True" or "False" gives
                        // false.
                        bool.TryParse(data[3], out bbin);

                        dgvHTTPSettings.Rows[row].Cells[0].Value = data[0];
                        dgvHTTPSettings.Rows[row].Cells[1].Value = sec.Decrypt(data[1]);
                        dgvHTTPSettings.Rows[row].Cells[2].Value = sec.Decrypt(data[2]);
                        dgvHTTPSettings.Rows[row].Cells[3].Value = bbin;
                    }
                    catch (Exception)
                    {
                        // On a short line, the row added above stays in the grid, and reading
                        // stops.
                        sr.Close();
                        return;
                    }
                }

                if (!header)
                {
                    header = true;
                }
            }

            sr.Close();
        }

        #endregion

        #region SaveDGVSettings

        /// <summary>
        /// Save the settings from a DataGridView to a data file.
        /// </summary>
        /// <param name="grid">The DataGridView to read the settings from</param>
        /// <param name="file">The file to save the settings to</param>
        /// <param name="nameIndex">The column index that contains the name field.</param>
        /// <param name="userIndex">The column index that contains the user, which is encrypted.</param>
        /// <param name="passwordIndex">The column index that contains the password, which is encrypted.</param>
        private void SaveDGVSettings(DataGridView grid, string file, int nameIndex, int userIndex, int passwordIndex)
        {
            // The user and password cells are encrypted with this instance, and the loaders
            // decrypt them on the next load.
            Security sec = new Security();

            string data = "";
            // The header line is built from column Name values, and the loaders pass it over
            // without reading it.
            foreach (DataGridViewColumn col in grid.Columns)
            {
                data += col.Name + ",";
            }

            data = data.Substring(0, data.Length - 3) + Environment.NewLine;
            // The grid's new-row placeholder is part of Rows and is handled by the first-cell
            // check below.
            foreach (DataGridViewRow row in grid.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // A row with an empty first cell, including the placeholder row, writes no
                    // fields and adds only a line break, which the loaders pass over.
                    if (cell.ColumnIndex == 0 && cell.Value == null)
                        break;

                    string field = "";
                    if (cell.Value != null)
                        field = cell.Value.ToString();

                    // A trailing slash is added to the name field only in the written text, not in
                    // the grid cell; "host" becomes "host/", and "host/" stays as it is.
                    if (cell.ColumnIndex == nameIndex)
                    {
                        if (!field.EndsWith("/"))
                            field += "/";
                    }

                    // Each grid is saved with indexes 0, 1 and 2, so for both grids exactly the
                    // user and password columns are encrypted.
                    if (cell.ColumnIndex == userIndex || cell.ColumnIndex==passwordIndex)
                        data += sec.Encrypt(field) + ",";
                    else
                        data += field + ",";
                }
                data += Environment.NewLine;
            }

            data = data.Substring(0, data.Length - 3) + Environment.NewLine;
            
            TextWriter tw;

            // StreamWriter replaces any existing file; if writing fails, the error is shown and
            // btnOK_Click still goes on to reload and close.
            try
            {
                tw = new StreamWriter(file);
                tw.Write(data);
                tw.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #region dgvFTPSettings_MouseUp

        /// <summary>
        /// dgvFTPSettings MouseUp event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">MouseEventArgs e</param>
        private void dgvFTPSettings_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = dgvFTPSettings.HitTest(e.X, e.Y);
                // A row-header hit reports ColumnIndex -1, and the check below repeats that
                // condition before the menu is shown.
                if (info.Type == DataGridViewHitTestType.RowHeader)
                {
                    if (info.ColumnIndex == -1)
                    {
                        // Make the clicked row current, so the menu's item removes that row.
                        dgvFTPSettings.CurrentCell = dgvFTPSettings.Rows[info.RowIndex].Cells[0];
                        cmsFTP.Show(dgvFTPSettings, new Point(e.X, e.Y));
                    }
                }
            }
        }

        #endregion

        #region deleteFTPRowToolStripMenuItem_Click

        /// <summary>
        /// deleteFTPRowToolStripMenuItem Click event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void deleteFTPRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is the row whose header was clicked, made current by the MouseUp
                // handler. Remove throws when CurrentRow is null or is the uncommitted new row, and
                // that case is ignored.
                dgvFTPSettings.Rows.Remove(dgvFTPSettings.CurrentRow);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region deleteHTTPRowToolStripMenuItem_Click

        /// <summary>
        /// deleteHTTPRowToolStripMenuItem Click event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void deleteHTTPRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // As in the FTP handler, this removes the row made current by the right-click, and
                // a failed removal is ignored.
                dgvHTTPSettings.Rows.Remove(dgvHTTPSettings.CurrentRow);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region dgvHTTPSettings_MouseDown

        /// <summary>
        /// dgvHTTPSettings MouseDown event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">MouseEventArgs e</param>
        private void dgvHTTPSettings_MouseDown(object sender, MouseEventArgs e)
        {
            // Works like the FTP grid's handler, but runs on mouse down rather than mouse up.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = dgvHTTPSettings.HitTest(e.X, e.Y);
                if (info.Type == DataGridViewHitTestType.RowHeader)
                {
                    if (info.ColumnIndex == -1)
                    {
                        dgvHTTPSettings.CurrentCell = dgvHTTPSettings.Rows[info.RowIndex].Cells[0];
                        cmsHTTP.Show(dgvHTTPSettings, new Point(e.X, e.Y));
                    }
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when called from Dispose rather than
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Create and lay out the form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle ftpHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle httpHeaderStyle = new DataGridViewCellStyle();
            this.btnOK = new Button();
            this.cbSelectSyntax = new CheckBox();
            this.lblFTPSettings = new Label();
            this.dgvFTPSettings = new DataGridView();
            this.cmsFTP = new ContextMenuStrip(this.components);
            this.deleteFTPRowToolStripMenuItem = new ToolStripMenuItem();
            this.dgvHTTPSettings = new DataGridView();
            this.lblHTTPSettings = new Label();
            this.cmsHTTP = new ContextMenuStrip(this.components);
            this.deleteHTTPRowToolStripMenuItem = new ToolStripMenuItem();
            this.ckbToolTips = new CheckBox();
            this.colFTPName = new DataGridViewTextBoxColumn();
            this.colFTPUser = new DataGridViewTextBoxColumn();
            this.colFTPPassword = new DataGridViewTextBoxColumn();
            this.colFTPPort = new DataGridViewTextBoxColumn();
            this.colFTPBinary = new DataGridViewCheckBoxColumn();
            this.colFTPWebBrowse = new DataGridViewCheckBoxColumn();
            this.colFTPFolder = new DataGridViewTextBoxColumn();
            this.colHTTPName = new DataGridViewTextBoxColumn();
            this.colHTTPUser = new DataGridViewTextBoxColumn();
            this.colHTTPPassword = new DataGridViewTextBoxColumn();
            this.colHTTPBinary = new DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFTPSettings)).BeginInit();
            this.cmsFTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHTTPSettings)).BeginInit();
            this.cmsHTTP.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(734, 337);
            this.btnOK.Name = StringDecoder.Decode(849655048);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = StringDecoder.Decode(849655055);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // cbSelectSyntax
            // 
            this.cbSelectSyntax.AutoSize = true;
            this.cbSelectSyntax.Location = new Point(24, 337);
            this.cbSelectSyntax.Name = StringDecoder.Decode(849655078);
            this.cbSelectSyntax.Size = new Size(212, 17);
            this.cbSelectSyntax.TabIndex = 2;
            this.cbSelectSyntax.Text = StringDecoder.Decode(849655077);
            this.cbSelectSyntax.UseVisualStyleBackColor = true;
            // 
            // lblFTPSettings
            // 
            this.lblFTPSettings.AutoSize = true;
            this.lblFTPSettings.Location = new Point(23, 175);
            this.lblFTPSettings.Name = StringDecoder.Decode(849655076);
            this.lblFTPSettings.Size = new Size(401, 13);
            this.lblFTPSettings.TabIndex = 5;
            this.lblFTPSettings.Text = StringDecoder.Decode(849655099);
            // 
            // dgvFTPSettings
            // 
            ftpHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            ftpHeaderStyle.BackColor = SystemColors.Control;
            ftpHeaderStyle.Font = new Font(StringDecoder.Decode(849655098), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ftpHeaderStyle.ForeColor = Color.Black;
            ftpHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            ftpHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            ftpHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvFTPSettings.ColumnHeadersDefaultCellStyle = ftpHeaderStyle;
            this.dgvFTPSettings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFTPSettings.Columns.AddRange(new DataGridViewColumn[] {
                this.colFTPName,
                this.colFTPUser,
                this.colFTPPassword,
                this.colFTPPort,
                this.colFTPBinary,
                this.colFTPWebBrowse,
                this.colFTPFolder});
            this.dgvFTPSettings.Location = new Point(24, 191);
            this.dgvFTPSettings.Name = StringDecoder.Decode(849655097);
            this.dgvFTPSettings.Size = new Size(785, 126);
            this.dgvFTPSettings.TabIndex = 1;
            this.dgvFTPSettings.MouseUp += new MouseEventHandler(this.dgvFTPSettings_MouseUp);
            // 
            // cmsFTP
            // 
            this.cmsFTP.Items.AddRange(new ToolStripItem[] {
                this.deleteFTPRowToolStripMenuItem});
            this.cmsFTP.Name = StringDecoder.Decode(849655096);
            this.cmsFTP.Size = new Size(117, 26);
            // 
            // deleteFTPRowToolStripMenuItem
            // 
            this.deleteFTPRowToolStripMenuItem.Name = StringDecoder.Decode(849655103);
            this.deleteFTPRowToolStripMenuItem.Size = new Size(116, 22);
            this.deleteFTPRowToolStripMenuItem.Text = StringDecoder.Decode(849655102);
            this.deleteFTPRowToolStripMenuItem.Click += new EventHandler(this.deleteFTPRowToolStripMenuItem_Click);
            // 
            // dgvHTTPSettings
            // 
            httpHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            httpHeaderStyle.BackColor = SystemColors.Control;
            httpHeaderStyle.Font = new Font(StringDecoder.Decode(849655098), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            httpHeaderStyle.ForeColor = Color.Black;
            httpHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            httpHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            httpHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvHTTPSettings.ColumnHeadersDefaultCellStyle = httpHeaderStyle;
            this.dgvHTTPSettings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHTTPSettings.Columns.AddRange(new DataGridViewColumn[] {
                this.colHTTPName,
                this.colHTTPUser,
                this.colHTTPPassword,
                this.colHTTPBinary});
            this.dgvHTTPSettings.Location = new Point(24, 35);
            this.dgvHTTPSettings.Name = StringDecoder.Decode(849655100);
            this.dgvHTTPSettings.Size = new Size(785, 126);
            this.dgvHTTPSettings.TabIndex = 0;
            this.dgvHTTPSettings.MouseDown += new MouseEventHandler(this.dgvHTTPSettings_MouseDown);
            // 
            // lblHTTPSettings
            // 
            this.lblHTTPSettings.AutoSize = true;
            this.lblHTTPSettings.Location = new Point(23, 19);
            this.lblHTTPSettings.Name = StringDecoder.Decode(849655041);
            this.lblHTTPSettings.Size = new Size(306, 13);
            this.lblHTTPSettings.TabIndex = 10;
            this.lblHTTPSettings.Text = StringDecoder.Decode(849655089);
            // 
            // cmsHTTP
            // 
            this.cmsHTTP.Items.AddRange(new ToolStripItem[] {
                this.deleteHTTPRowToolStripMenuItem});
            this.cmsHTTP.Name = StringDecoder.Decode(849655096);
            this.cmsHTTP.Size = new Size(117, 26);
            // 
            // deleteHTTPRowToolStripMenuItem
            // 
            this.deleteHTTPRowToolStripMenuItem.Name = StringDecoder.Decode(849655088);
            this.deleteHTTPRowToolStripMenuItem.Size = new Size(116, 22);
            this.deleteHTTPRowToolStripMenuItem.Text = StringDecoder.Decode(849655102);
            this.deleteHTTPRowToolStripMenuItem.Click += new EventHandler(this.deleteHTTPRowToolStripMenuItem_Click);
            // 
            // ckbToolTips
            // 
            this.ckbToolTips.AutoSize = true;
            this.ckbToolTips.Location = new Point(289, 337);
            this.ckbToolTips.Name = StringDecoder.Decode(849655093);
            this.ckbToolTips.Size = new Size(132, 17);
            this.ckbToolTips.TabIndex = 3;
            this.ckbToolTips.Text = StringDecoder.Decode(849655092);
            this.ckbToolTips.UseVisualStyleBackColor = true;
            // 
            // colFTPName
            // 
            this.colFTPName.HeaderText = StringDecoder.Decode(849655115);
            this.colFTPName.Name = StringDecoder.Decode(849655112);
            this.colFTPName.Width = 200;
            // 
            // colFTPUser
            // 
            this.colFTPUser.HeaderText = StringDecoder.Decode(849655117);
            this.colFTPUser.Name = StringDecoder.Decode(849655117);
            // 
            // colFTPPassword
            // 
            this.colFTPPassword.HeaderText = StringDecoder.Decode(849655104);
            this.colFTPPassword.Name = StringDecoder.Decode(849655104);
            // 
            // colFTPPort
            // 
            this.colFTPPort.HeaderText = StringDecoder.Decode(849655109);
            this.colFTPPort.Name = StringDecoder.Decode(849655109);
            this.colFTPPort.Width = 50;
            // 
            // colFTPBinary
            // 
            this.colFTPBinary.HeaderText = StringDecoder.Decode(849655131);
            this.colFTPBinary.Name = StringDecoder.Decode(849655130);
            this.colFTPBinary.Width = 85;
            // 
            // colFTPWebBrowse
            // 
            this.colFTPWebBrowse.HeaderText = StringDecoder.Decode(849655129);
            this.colFTPWebBrowse.Name = StringDecoder.Decode(849655134);
            this.colFTPWebBrowse.Width = 85;
            // 
            // colFTPFolder
            // 
            this.colFTPFolder.HeaderText = StringDecoder.Decode(849655123);
            this.colFTPFolder.Name = StringDecoder.Decode(849655123);
            // 
            // colHTTPName
            // 
            this.colHTTPName.HeaderText = StringDecoder.Decode(849655120);
            this.colHTTPName.Name = StringDecoder.Decode(849655127);
            this.colHTTPName.Width = 365;
            // 
            // colHTTPUser
            // 
            this.colHTTPUser.HeaderText = StringDecoder.Decode(849655117);
            this.colHTTPUser.Name = StringDecoder.Decode(849655125);
            this.colHTTPUser.Width = 120;
            // 
            // colHTTPPassword
            // 
            this.colHTTPPassword.HeaderText = StringDecoder.Decode(849655104);
            this.colHTTPPassword.Name = StringDecoder.Decode(849655147);
            this.colHTTPPassword.Width = 120;
            // 
            // colHTTPBinary
            // 
            this.colHTTPBinary.HeaderText = StringDecoder.Decode(849655146);
            this.colHTTPBinary.Name = StringDecoder.Decode(849655145);
            this.colHTTPBinary.Resizable = DataGridViewTriState.True;
            this.colHTTPBinary.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colHTTPBinary.Width = 115;
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(833, 390);
            this.Controls.Add(this.ckbToolTips);
            this.Controls.Add(this.dgvHTTPSettings);
            this.Controls.Add(this.lblHTTPSettings);
            this.Controls.Add(this.dgvFTPSettings);
            this.Controls.Add(this.cbSelectSyntax);
            this.Controls.Add(this.lblFTPSettings);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringDecoder.Decode(849655151);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringDecoder.Decode(849655150);
            this.Load += new EventHandler(this.frmSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFTPSettings)).EndInit();
            this.cmsFTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHTTPSettings)).EndInit();
            this.cmsHTTP.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }

    #endregion
}
