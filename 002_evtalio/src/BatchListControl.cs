/*
 * Shows a list of batch jobs in a grid, one row per input file, with number, file, start time,
 * duration, status, host, license and product. Each grid row mirrors the BatchLine at the same
 * index of batchLineList, so every add or remove must keep the two in step. AddRow reads the file
 * to classify it, appends the line and grows the grid. UpdateBatchLine redraws a row, first
 * polling the remote executor for remote lines through UpdateCondorBatchLine, which maps job
 * states onto line states and stamps tick counts. Deletions go through the grid and are mirrored
 * back into the list by the RowsRemoved handler, while the Protect flag limits clearing and
 * deleting.
 */
namespace evtalio
{
    using global::evtalio.RemoteExecutionService;
    using Job = global::evtalio.RemoteExecutionService.Job;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class BatchListControl : UserControl
    {
        /// <summary>
        /// While true, ClearAll does nothing, new rows start as InQueue, and ClearSelectedRow
        /// deletes only InQueue rows.
        /// </summary>
        private bool protect = false;

        private IContainer components;

        private DataGridView dataGridView1;

        /// <summary>
        /// Holds BatchLine objects whose indices must equal the grid row indices; every method
        /// indexes both with the same number.
        /// </summary>
        private readonly ArrayList batchLineList = new ArrayList();

        /// <summary>
        /// Filled by UpdateHosts and shown on right-click; the text of the clicked item becomes the
        /// Hostname of the selected rows.
        /// </summary>
        private ContextMenuStrip HostSelectorMenuStrip;

        private ToolStripMenuItem localToolStripMenuItem;

        private ToolStripMenuItem testToolStripMenuItem;

        private DataGridViewTextBoxColumn NumberColumn;

        private DataGridViewTextBoxColumn InputFileColumn;

        private DataGridViewTextBoxColumn StartTimeColumn;

        private DataGridViewTextBoxColumn DurationColumn;

        private DataGridViewTextBoxColumn StatusColumn;

        private DataGridViewTextBoxColumn HostColumn;

        private DataGridViewTextBoxColumn LicenseColumn;

        private DataGridViewTextBoxColumn ProductColumn;


        /// <summary>
        /// Rebuilds the host menu from "Local" plus every fourth entry of DefinedComputers,
        /// starting at index 0 and stopping before DefinedComputersNum. For example, with
        /// DefinedComputersNum = 8, entries 0 and 4 are added. Clearing first drops the designer's
        /// "Local" and "Test" items.
        /// </summary>
        public void UpdateHosts()
        {
            HostSelectorMenuStrip.Items.Clear();
            HostSelectorMenuStrip.Items.Add("Local");
            for (int i = 0; i < Properties.Settings.Default.DefinedComputersNum; i += 4)
            {
                HostSelectorMenuStrip.Items.Add(Properties.Settings.Default.DefinedComputers[i]);
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because ClearAll and UpdateHosts use the grid and
        /// the menu it creates.
        /// </summary>
        public BatchListControl()
        {
            InitializeComponent();

            ClearAll();
            UpdateHosts();
        }

        /// <summary>
        /// Raised after the grid gains or loses rows, once the list has already been brought in
        /// step.
        /// </summary>
        public event RowCountChangedEventHandler RowCountChanged;

        /// <summary>
        /// Raised whenever the grid's current cell changes, including when it moves to another row.
        /// </summary>
        public event CurrentRowChangedEventHandler CurrentRowChanged;

        #region Clear All Handling
        /// <summary>
        /// Does nothing while protected. Setting RowCount to 0 relies on the RowsRemoved handler,
        /// which empties batchLineList once the grid has no rows. It also turns off the UseCondor
        /// setting.
        /// </summary>
        public void ClearAll()
        {
            if (protect)
            {
                return;
            }

            dataGridView1.RowCount = 0;

            Properties.Settings.Default.UseCondor = false;
        }
        #endregion

        #region public method with batchLineList
        /// <summary>
        /// Plain cast of the list entry; an index outside 0..Count-1 throws from ArrayList.
        /// </summary>
        public BatchLine this[int line]
        {

            get
            {
                return (BatchLine)batchLineList[line];
            }
        }

        /// <summary>
        /// Counts list entries, which should equal the grid row count.
        /// </summary>
        public int Count
        {

            get
            {
                return batchLineList.Count;
            }
        }

        public bool Protect
        {
            get { return protect; }
            set { protect = value; }
        }
        #endregion

        /// <summary>
        /// Redraws every row. The current DateTime ticks serve as the iteration value, which
        /// matters only for remote lines polled through GetJobStatus.
        /// </summary>
        public void UpdateAll()
        {
            for (int i = 0; i < batchLineList.Count; i++)
            {
                UpdateBatchLine(i, DateTime.Now.Ticks);
            }
        }

        /// <summary>
        /// Rereads each input file from disk to recompute Type, ProductName and LicenseType, then
        /// redraws the row. A missing or unreadable file throws and stops the loop at that line.
        /// </summary>
        public void UpdateAll_ProductLicNames()
        {
            for (int i = 0; i < batchLineList.Count; i++)
            {
                BatchLine batchLine = (BatchLine)batchLineList[i];
                {
                    batchLine.Type = TheExecutorBase.GetPelrerelVersion(File.ReadAllText(batchLine.LongFilename));
                    batchLine.ProductName = batchLine.GetProductName(batchLine.Type);
                    batchLine.LicenseType = batchLine.GetLicenseTypeName(batchLine.Type);
                    UpdateBatchLine(i, DateTime.Now.Ticks);
                }
            }
        }

        /// <summary>
        /// Polls the remote job and updates Hostname, Status and the tick stamps of the line.
        /// StartTickCount equal to EndTickCount means no end time has been recorded yet, so each
        /// terminal state stamps EndTickCount only in that case.
        /// </summary>
        public void UpdateCondorBatchLine(ref BatchLine batchLine_, long iteration)
        {
            if (batchLine_.Executor == null)
            {
                return;
            }

            // update via Condor
            TheExecutorRemote executer = (TheExecutorRemote)batchLine_.Executor;
            // A line in Stopping is treated as Removed without polling, so it becomes Canceled on
            // this pass.
            Job.JobStatusValue status2;
            if (batchLine_.Status == BatchLineStatus.Stopping)
            {
                status2 = Job.JobStatusValue.Removed;
            }
            else
            {
                status2 = executer.GetJobStatus(iteration);
            }

            string host = executer.GetJobHost();
            string remoteServiceName = executer.GetRemoteServiceName();

            // update hostname
            if (host != "" && Job.JobStatusValue.Idle != status2)
            {
                batchLine_.Hostname = remoteServiceName + " (" + host + ")";
            }

            if (Job.JobStatusValue.Idle == status2)
            {
                batchLine_.Hostname = remoteServiceName + " ()";
            }

            // update Status
            switch (status2)
            {
                case Job.JobStatusValue.Unexpanded:
                    batchLine_.Status = BatchLineStatus.InQueue;
                    break;
                case Job.JobStatusValue.Idle:
                    batchLine_.Status = BatchLineStatus.Transmitted;
                    break;
                case Job.JobStatusValue.Running:
                    // On the first poll that sees Running, start and end are both set to now, so
                    // the duration counts from here and the equal stamps mark the end as still
                    // open.
                    if (batchLine_.Status != BatchLineStatus.Running) // if the job is just starting running
                    {
                        batchLine_.Status = BatchLineStatus.Done;
                        int currentTime = Environment.TickCount;
                        batchLine_.StartTickCount = currentTime;
                        batchLine_.EndTickCount = currentTime;
                    }
                    batchLine_.Status = BatchLineStatus.Running;
                    break;
                case Job.JobStatusValue.Removed:
                    batchLine_.Status = BatchLineStatus.Canceled;
                    if (batchLine_.StartTickCount == batchLine_.EndTickCount)
                    {
                        int currentTime = Environment.TickCount;
                        batchLine_.EndTickCount = currentTime;
                    }
                    break;
                case Job.JobStatusValue.Completed:
                    batchLine_.Status = BatchLineStatus.Done;
                    if (batchLine_.StartTickCount == batchLine_.EndTickCount)
                    {
                        int currentTime = Environment.TickCount;
                        batchLine_.EndTickCount = currentTime;
                    }
                    break;
                case Job.JobStatusValue.Held:
                case Job.JobStatusValue.Submission_err:
                    batchLine_.Status = BatchLineStatus.Error;
                    if (batchLine_.StartTickCount == batchLine_.EndTickCount)
                    {
                        int currentTime = Environment.TickCount;
                        batchLine_.EndTickCount = currentTime;
                    }
                    break;
                case Job.JobStatusValue.NotFound:
                // A job that is no longer found after Running is taken as Done. A job that never
                // started is put back to InQueue. Any other state becomes Canceled.
                default:
                    if (batchLine_.Status == BatchLineStatus.Running)
                    {
                        batchLine_.Status = BatchLineStatus.Done;
                        if (batchLine_.StartTickCount == batchLine_.EndTickCount)
                        {
                            int currentTime = Environment.TickCount;
                            batchLine_.EndTickCount = currentTime;
                        }
                    }
                    else if (batchLine_.Status == BatchLineStatus.Canceled || batchLine_.Status == BatchLineStatus.Preparing || batchLine_.Status == BatchLineStatus.InQueue || batchLine_.Status == BatchLineStatus.Idle)
                    {
                        batchLine_.Status = BatchLineStatus.InQueue;
                    }
                    else
                    {
                        if (batchLine_.Status != BatchLineStatus.Canceled)
                        {
                            batchLine_.Status = BatchLineStatus.Canceled;
                            if (batchLine_.StartTickCount == batchLine_.EndTickCount)
                            {
                                int currentTime = Environment.TickCount;
                                batchLine_.EndTickCount = currentTime;
                            }
                        }
                    }
                    break;
            }
        }

        public void ForceStopRemoteExecution(TheExecutorRemote executer)
        {
            executer.ForceStopJob();
        }

        /// <summary>
        /// Redraws one row from its BatchLine; cells are addressed by the column Name values set in
        /// InitializeComponent. Remote lines in Error are no longer polled, so their state stays
        /// fixed.
        /// </summary>
        public void UpdateBatchLine(int line, long iteration)
        {
            BatchLine batchLine = (BatchLine)batchLineList[line];
            DataGridViewRow row = dataGridView1.Rows[line];
            if (batchLine.ExecutorMode == ExecutorMode.REMOTE && batchLine.Status != BatchLineStatus.Error)
            {
                this.UpdateCondorBatchLine(ref batchLine, iteration);
            }

            BatchLineStatus status = batchLine.Status;

            row.Cells["NumberColumn"].Value = (line + 1).ToString();
            row.Cells["InputFileColumn"].Value = batchLine.ShortFilename;
            row.Cells["HostColumn"].Value = batchLine.Hostname;
            row.Cells["LicenseColumn"].Value = batchLine.LicenseType;
            row.Cells["ProductColumn"].Value = batchLine.ProductName;

            // Waiting states show empty start and duration cells; all other states show both.
            if (status != BatchLineStatus.Idle 
             && status != BatchLineStatus.InQueue 
             && status != BatchLineStatus.Preparing 
             && status != BatchLineStatus.Transmitted)
            {
                row.Cells["StartTimeColumn"].Value = batchLine.StartTime.ToLongTimeString();
                int count;
                // A StartTickCount of 0 means no start was stamped, so the duration shows
                // 00:00:00. Finished states use the stored end; live states count up to the
                // current tick.
                if (batchLine.StartTickCount == 0)
                {
                    count = 0;
                }
                else
                {
                    if (status == BatchLineStatus.Canceled 
                     || status == BatchLineStatus.Done 
                     || status == BatchLineStatus.Error)
                    {
                        count = batchLine.EndTickCount - batchLine.StartTickCount;
                    }
                    else
                    {
                        count = Environment.TickCount - batchLine.StartTickCount;
                    }
                }
                if (count < 0)
                {
                    count += -1;
                }
                TimeSpan timeSpan = TimeSpan.FromMilliseconds((double)count);
                // Hours include whole days, so the hours field can exceed 24. For example,
                // 90061000 ms is 1 day, 1 h, 1 min and 1 s, shown as "25:01:01".
                row.Cells["DurationColumn"].Value = string.Format("{0:00}:{1:00}:{2:00}", timeSpan.Days * 24 + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
            }
            else
            {
                row.Cells["StartTimeColumn"].Value = "";
                row.Cells["DurationColumn"].Value = "";
            }

            // A suffix with the job id is added for remote lines whose executor reports an id
            // above 0; it appears only on states that already have a job.
            string addOn = "";
            if (batchLine.ExecutorMode == ExecutorMode.REMOTE && batchLine.Executor != null)
            {
                TheExecutorRemote executer = (TheExecutorRemote)batchLine.Executor;
                if (0 < executer.GetJobID())
                {
                    addOn = " (ProcessID " + executer.GetJobID() + ")";
                }
            }

            switch (batchLine.Status)
            {
                case BatchLineStatus.Idle:
                    row.Cells["StatusColumn"].Value = "idle";
                    break;
                case BatchLineStatus.InQueue:
                    row.Cells["StatusColumn"].Value = "in queue";
                    break;
                case BatchLineStatus.Transmitted:
                    row.Cells["StatusColumn"].Value = "transmitted" + addOn;
                    break;
                case BatchLineStatus.Done:
                    row.Cells["StatusColumn"].Value = "done" + addOn;
                    break;
                case BatchLineStatus.Error:
                    row.Cells["StatusColumn"].Value = "ERROR" + addOn;
                    break;
                case BatchLineStatus.Preparing:
                    row.Cells["StatusColumn"].Value = "preparing";
                    break;
                case BatchLineStatus.Finishing:
                    row.Cells["StatusColumn"].Value = "finishing";
                    break;
                case BatchLineStatus.Canceled:
                    row.Cells["StatusColumn"].Value = "canceled" + addOn;
                    break;
                case BatchLineStatus.Stopping:
                    row.Cells["StatusColumn"].Value = "stopping";
                    break;
                // The label names the input type; unmatched types leave it empty. Local lines show
                // Thread + 1 instead of a job id.
                case BatchLineStatus.Running:
                    string type = "";
                    if (batchLine.Type == InputFileType.galralia)
                    {
                        type = "nn³";
                    }
                    else if (batchLine.Type == InputFileType.teltetor)
                    {
                        type = "nn++";
                    }
                    else if (batchLine.Type == InputFileType.MSBnnp || batchLine.Type == InputFileType.MSBnnpNgf)
                    {
                        type = "nn++/MSB";
                    }
                    else if (batchLine.Type == InputFileType.MSB)
                    {
                        type = "pelrerel.MSB";
                    }
                    else if (batchLine.Type == InputFileType.QCL)
                    {
                        type = "pelrerel.QCL";
                    }
                    else if (batchLine.Type == InputFileType.NEGF || batchLine.Type == InputFileType.NEGFngf)
                    {
                        type = "pelrerel.NEGF";
                    }

                    if (batchLine.ExecutorMode == ExecutorMode.REMOTE)
                    {
                        row.Cells["StatusColumn"].Value = type + " running" + addOn;
                    }
                    else
                    {
                        row.Cells["StatusColumn"].Value = type + " running (" + (batchLine.Thread + 1) + ")";
                    }
                    break;
            }
        }

        /// <summary>
        /// The line is appended to the list before the grid grows, so the index RowCount creates
        /// already has its BatchLine. The file is read here to classify it before LongFilename is
        /// stored. Iteration 0 is passed for the first redraw.
        /// </summary>
        public void AddRow(string longFilename)
        {
            BatchLine batchLine = new BatchLine();
            batchLineList.Add(batchLine);

            batchLine.Type = TheExecutorBase.GetPelrerelVersion(File.ReadAllText(longFilename));
            batchLine.ProductName = batchLine.GetProductName(batchLine.Type);
            batchLine.LicenseType = batchLine.GetLicenseTypeName(batchLine.Type);

            batchLine.LongFilename = longFilename;
            if (protect)
            {
                batchLine.Status = BatchLineStatus.InQueue;
            }

            dataGridView1.RowCount = batchLineList.Count;
            UpdateBatchLine(batchLineList.Count - 1, 0L);
        }

        /// <summary>
        /// Same as the single-argument overload, but marks the line as coming from a sweep and
        /// keeps the sweep path.
        /// </summary>
        public void AddRow(string longFilename, string sweeppath)
        {
            BatchLine batchLine = new BatchLine();
            batchLineList.Add(batchLine);

            batchLine.LongFilename = longFilename;
            batchLine.Type = TheExecutorBase.GetPelrerelVersion(File.ReadAllText(longFilename));
            batchLine.ProductName = batchLine.GetProductName(batchLine.Type);
            batchLine.LicenseType = batchLine.GetLicenseTypeName(batchLine.Type);

            batchLine.IsFromSweep = true;
            batchLine.PathFromSweep = sweeppath;
            if (protect)
            {
                batchLine.Status = BatchLineStatus.InQueue;
            }

            dataGridView1.RowCount = batchLineList.Count;
            UpdateBatchLine(batchLineList.Count - 1, 0L);
        }

        /// <summary>
        /// Removing the grid row fires RowsRemoved, which drops the matching BatchLine. While
        /// protected, only InQueue rows are removed; a Running row gets a message with a hint to
        /// use the Run menu, and any other state gets the shorter message.
        /// </summary>
        public void ClearSelectedRow()
        {
            DataGridViewRow current = dataGridView1.CurrentRow;

            if (current != null)
            {
                if (this.protect)
                {
                    BatchLineStatus status = ((BatchLine)batchLineList[current.Index]).Status;
                    if (status != BatchLineStatus.Running)
                    {
                        if (status == BatchLineStatus.InQueue)
                        {
                            dataGridView1.Rows.Remove(current);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(
                            "Cannot delete this row while simulation is running." + Environment.NewLine + Environment.NewLine + "To stop a single simulation, use the 'Run' menu.",
                            "Cannot remove input file from list",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand
                        );
                        return;
                    }
                    MessageBox.Show("Cannot delete this row while simulation is running.", "Cannot remove input file from list", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                dataGridView1.Rows.Remove(current);
            }
        }

        /// <summary>
        /// Returns -1 when no row is current. The setter ignores negative values and moves to the
        /// first cell of the given row; an index past the last row throws from the grid.
        /// </summary>
        public int CurrentRow
        {
            get
            {
                if (dataGridView1.CurrentRow == null)
                {
                    return -1;
                }

                return dataGridView1.CurrentRow.Index;
            }
            set
            {
                if (value >= 0)
                {
                    dataGridView1.CurrentCell = dataGridView1.Rows[value].Cells[0];
                }
            }
        }

        /// <summary>
        /// Keeps batchLineList in step after the grid removes a row. Later rows are redrawn because
        /// their numbers shift. For example, removing index 1 of 4 rows leaves former rows 2 and 3
        /// at indices 1 and 2, shown as "2" and "3".
        /// </summary>
        private void DataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (0 == dataGridView1.RowCount)
            {
                batchLineList.Clear();
            }
            else
            {
                batchLineList.RemoveAt(e.RowIndex);

                for (int i = e.RowIndex; i < batchLineList.Count; i++)
                {
                    UpdateBatchLine(i, DateTime.Now.Ticks);
                }
            }
            RowCountChanged?.Invoke();
        }

        /// <summary>
        /// Rows are added only through AddRow, which has already grown the list, so this only
        /// notifies listeners.
        /// </summary>
        private void DataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            RowCountChanged?.Invoke();
        }

        private void DataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            CurrentRowChanged?.Invoke();
        }

        /// <summary>
        /// The grid's own delete is always cancelled. The current row is routed through
        /// ClearSelectedRow so the Protect rules apply; any other row is left in place.
        /// </summary>
        private void DataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (object.ReferenceEquals(e.Row, dataGridView1.CurrentRow))
            {
                ClearSelectedRow();
            }
            e.Cancel = true;
        }

        /// <summary>
        /// A right-click on a data row selects that row and opens the host menu at the cursor.
        /// Clicks on headers or empty space give RowIndex &lt; 0 and are ignored.
        /// </summary>
        private void DataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = dataGridView1.HitTest(e.X, e.Y);

                if (hitTestInfo.RowIndex < 0)
                {
                    return;
                }

                dataGridView1.Rows[hitTestInfo.RowIndex].Selected = true;

                Point pt = new Point(e.X, e.Y);
                HostSelectorMenuStrip.Show(dataGridView1.PointToScreen(pt));
            }
        }

        /// <summary>
        /// Assigns the clicked menu item's text as the host of every selected row that is not
        /// Running, then redraws that row. The EventArgs is cast to MouseEventArgs to find the item
        /// under the click position; a click between items gives null and changes nothing.
        /// </summary>
        private void HostSelectorMenuStrip_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                BatchLine batchLine_ = (BatchLine)batchLineList[row.Index];
                if (batchLine_.Status == BatchLineStatus.Running)
                {
                    continue;
                }

                ContextMenuStrip contextMenu_ = (ContextMenuStrip)sender;
                MouseEventArgs mouseEvent_ = (MouseEventArgs)e;
                ToolStripItem menuItem_ = contextMenu_.GetItemAt(mouseEvent_.X, mouseEvent_.Y);
                if (menuItem_ != null)
                {
                    batchLine_.Hostname = menuItem_.Text;
                    UpdateBatchLine(row.Index, 0L);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, its eight columns and the context menu. The grid is read-only, allows
        /// single full-row selection and cannot add rows itself, so AddRow is the only way in.
        /// Column Name values are the keys UpdateBatchLine uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.HostSelectorMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.localToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputFileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DurationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HostColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LicenseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.HostSelectorMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumberColumn,
            this.InputFileColumn,
            this.StartTimeColumn,
            this.DurationColumn,
            this.StatusColumn,
            this.HostColumn,
            this.LicenseColumn,
            this.ProductColumn});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 58;
            this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(583, 263);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.DataGridView1_CurrentCellChanged);
            this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridView1_RowsAdded);
            this.dataGridView1.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.DataGridView1_RowsRemoved);
            this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.DataGridView1_UserDeletingRow);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridView1_MouseDown);
            // 
            // HostSelectorMenuStrip
            // 
            this.HostSelectorMenuStrip.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.HostSelectorMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.HostSelectorMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.localToolStripMenuItem,
            this.testToolStripMenuItem});
            this.HostSelectorMenuStrip.Name = "HostSelectorMenuStrip";
            this.HostSelectorMenuStrip.Size = new System.Drawing.Size(103, 48);
            this.HostSelectorMenuStrip.Click += new System.EventHandler(this.HostSelectorMenuStrip_Click);
            // 
            // localToolStripMenuItem
            // 
            this.localToolStripMenuItem.Name = "localToolStripMenuItem";
            this.localToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.localToolStripMenuItem.Text = "Local";
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.testToolStripMenuItem.Text = "Test";
            // 
            // NumberColumn
            // 
            this.NumberColumn.FillWeight = 39.26526F;
            this.NumberColumn.HeaderText = "Job number";
            this.NumberColumn.Name = "NumberColumn";
            this.NumberColumn.ReadOnly = true;
            this.NumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // InputFileColumn
            // 
            this.InputFileColumn.FillWeight = 157.8564F;
            this.InputFileColumn.HeaderText = "Input file";
            this.InputFileColumn.Name = "InputFileColumn";
            this.InputFileColumn.ReadOnly = true;
            this.InputFileColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StartTimeColumn
            // 
            this.StartTimeColumn.FillWeight = 52.61879F;
            this.StartTimeColumn.HeaderText = "Start time";
            this.StartTimeColumn.Name = "StartTimeColumn";
            this.StartTimeColumn.ReadOnly = true;
            this.StartTimeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DurationColumn
            // 
            this.DurationColumn.FillWeight = 52.61879F;
            this.DurationColumn.HeaderText = "Duration";
            this.DurationColumn.Name = "DurationColumn";
            this.DurationColumn.ReadOnly = true;
            this.DurationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StatusColumn
            // 
            this.StatusColumn.FillWeight = 52.61879F;
            this.StatusColumn.HeaderText = "Status";
            this.StatusColumn.Name = "StatusColumn";
            this.StatusColumn.ReadOnly = true;
            this.StatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HostColumn
            // 
            this.HostColumn.FillWeight = 52.61879F;
            this.HostColumn.HeaderText = "Host";
            this.HostColumn.Name = "HostColumn";
            this.HostColumn.ReadOnly = true;
            this.HostColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LicenseColumn
            // 
            this.LicenseColumn.FillWeight = 52F;
            this.LicenseColumn.HeaderText = "License Type";
            this.LicenseColumn.Name = "LicenseColumn";
            this.LicenseColumn.ReadOnly = true;
            this.LicenseColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ProductColumn
            // 
            this.ProductColumn.FillWeight = 52F;
            this.ProductColumn.HeaderText = "Product name";
            this.ProductColumn.Name = "ProductColumn";
            this.ProductColumn.ReadOnly = true;
            this.ProductColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BatchListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.dataGridView1);
            this.Name = "BatchListControl";
            this.Size = new System.Drawing.Size(583, 263);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.HostSelectorMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
