/*
 * Runs the data conversion chosen earlier on a background thread and shows its progress. On load
 * the form fills cbList from Config.ChangeItems and starts ItemStart on threadItems. ItemStart
 * walks the items in order and hands each name to newTask, which runs taskTables or taskViews.
 * Those tasks convert one object at a time, build a text log, and report progress through the
 * setP1Value event and SetObjectName, while ConvertDb reports progress within a table through
 * convertDb_setPartValue. Each progress and button update is posted to the form's thread with
 * BeginInvoke, and Stop or closing the form aborts the worker.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics; 


namespace MiriNix
{
    public partial class frmProcess : Form
    {
        /// <summary>
        /// Form to return to when Back is pressed; btnPre_Click checks this one first, so when both
        /// are set the table selection form is the one shown.
        /// </summary>
        public frmSelectTables _frmSelectTables;
        public frmSelectView _frmSelectView;
        /// <summary>
        /// Worker that runs ItemStart; started in frmProcess_Load and aborted by a confirmed Stop
        /// or by closing the form.
        /// </summary>
        private System.Threading.Thread threadItems;

        /// <summary>
        /// Delegate type used only to re-post frmProcess_SetcbListValue onto the UI thread.
        /// </summary>
        public delegate void SetcbListValue1(string text);

        /// <summary>
        /// Raised by ItemStart for each item so that the matching cbList entry is checked; its
        /// handler is attached at the start of ItemStart.
        /// </summary>
        public event SetcbListHandler SetcbListValue;
        public delegate void SetcbListHandler(string text);

        /// <summary>
        /// Raised by taskTables and taskViews with the 1-based position and the item count; its
        /// handler is attached in ItemStart before any task runs.
        /// </summary>
        public event SetP1 setP1Value;
        public delegate void SetP1(int value, int max);
        /// <summary>
        /// Same signature as SetP1; frmProcess_setP1Value uses it to re-post itself to the UI
        /// thread.
        /// </summary>
        public delegate void SetP2(int value, int max);

        public delegate void SetObjectNameHandler(string text);

        public delegate void SetpbPartHandler(int value, int max);

        public delegate void SetbtnPreHandler(bool text); 
        public delegate void SetbtnCancelHandler(bool text); 

        public frmProcess()
        {
            InitializeComponent();
        }

        private void frmProcess_Load(object sender, EventArgs e)
        {
            btnPre.Enabled = false;
            btnCancel.Enabled = true; 
            // The list is filled before the worker starts, so frmProcess_SetcbListValue can find
            // each item by its text when the event is raised.
            for (int i = 0; i < Config.ChangeItems.Count; i++)
            {
                cbList.Items.Add(Config.ChangeItems[i]); 
            }
            Log.Write(" *************************************************** \r\n", "SoftVersion");
            Log.Write("开始\r\n", "SystemVersion");
            Log.Write("开始\r\n", "CpuInformation");
            Log.Write("开始\r\n", "SystemSpec");
            // Started only after the buttons and list are set up; from here on, every UI change
            // comes from the worker through the posting methods below.
            threadItems = new Thread(new ThreadStart(ItemStart));
            threadItems.Start();
        }

        /// <summary>
        /// 依次进行转换
        /// </summary>
        private void ItemStart()
        {
            // Handlers are attached here, on the worker thread, before the loop; taskTables and
            // taskViews raise setP1Value inside a try, so an event without a handler would only be
            // logged as a progress error.
            SetcbListValue += new SetcbListHandler(frmProcess_SetcbListValue);
            setP1Value += new SetP1(frmProcess_setP1Value);
            for (int i = 0; i < Config.ChangeItems.Count; i++)
            {
                // The item is checked in the list before its conversion runs, so a checked item is
                // either in progress or done.
                SetcbListValue(Config.ChangeItems[i]);
                newTask(Config.ChangeItems[i]); 
                Thread.Sleep(2000); 
            }
            MessageBox.Show("转换完成!");
            // After all items finish, this opens the Logs folder that Log.Write writes. A failure
            // to open it does not end the run.
            try
            {
                Process.Start(AppDomain.CurrentDomain.BaseDirectory + "Logs");
            }
            catch (Exception)
            {
            }
            // The worker cannot change the buttons directly, so these calls post the change to the
            // UI thread.
            SetbtnPre(true);
            SetbtnCancel(false); 
        }


        /// <summary>
        /// 新任务
        /// </summary>
        /// <param name="taskName"></param>
        private void newTask(string taskName)
        {
            // Only "Table" and "View", the names that Config.IsChangeTable and IsChangeView read,
            // start work. Any other name is skipped silently.
            switch (taskName)
            {
                case "Table":
                    taskTables(); 
                    break;
                case "View":
                    taskViews(); 
                    break;
            }
        }

        /// <summary>
        /// 任务转换视图
        /// </summary>
        private void taskViews()
        {
            GetKey getKey = new GetKey();
            int counts = Config.Views.Count;
            StringBuilder log = new StringBuilder();
            log.AppendLine("开始转换视图.........");
            log.AppendLine("\t需要转换 " + counts);
            log.AppendLine("------------------------------------------------------------------------------");
            Thread.Sleep(100);
            ConvertView cvView = new ConvertView();
            string Work = "";
            // When IsReg1 returns false the count is capped: with 12 views only the first 5 are
            // converted, and the total bar's maximum becomes 5 as well.
            if (getKey.IsReg1() == false)
            {
                if (counts > 5) counts = 5;
            }
            for (int i = 0; i < counts; i++)
            {
                // Work toggles on each pass: four spaces on the 1st, 3rd, 5th object and empty on
                // the 2nd, 4th, so alternate log entries are indented.
                if (Work == "")
                    Work = "    ";
                else
                    Work = "";
                log.AppendLine("正在转换" + Work + "第" + (i + 1) + "个视图[" + Work + " " + Config.Views[i] + "]");
                try
                {
                    // For the third of five views this shows 3/5 on the total bar and its label.
                    setP1Value(i + 1, counts);
                    SetObjectName(Config.Views[i]);
                }
                catch (Exception ex)
                {
                    log.AppendLine("\t进度条显示错误： [" + ex.Message + "]");
                }

                // On failure the reason is read from cvView._Message; the loop goes on with the
                // next view either way.
                bool success = cvView.ConvertViews(Config.Views[i]);
                if (success)
                    log.AppendLine("成功转换视图[" + Work + " " + Config.Views[i] + "] !");
                else
                {
                    log.AppendLine("转换视图" + Work + "报错![" + cvView._Message + "]");
                }
                log.AppendLine("------------------------------------------------------------------------------");
            }
            // The whole task's log is written once, after the loop, so its entries are saved only
            // if the loop runs to its end.
            Log.Write(log.ToString(), "转换视图日志");
        }

        private void taskTables()
        {
            GetKey getKey = new GetKey();
            int counts = Config.Tables.Count;
            StringBuilder log = new StringBuilder();
            log.AppendLine("开始转换表.........");
            log.AppendLine("\t需要转换 " + counts);
            log.AppendLine("------------------------------------------------------------------------------");
            log.AppendLine("");
            Thread.Sleep(100);
            ConvertDb converDb = new ConvertDb();
            // ConvertDb reports progress within one table through this event, which drives
            // pbDepart and lblp2.
            converDb.setPartValue += new ConvertDb.SetPartHandler(convertDb_setPartValue); 
            string Work = "";
            if (getKey.IsReg1() == false)
            {
                if (counts > 5) counts = 5;
            }
            for (int i = 0; i < counts; i++)
            {
                if (Work == "")
                    Work = "    ";
                else
                    Work = "";
                log.AppendLine("正在转换" + Work + "第" + (i + 1) + "张表[" + Work + " " + Config.Tables[i] + "]");
                try
                {
                    setP1Value(i + 1, counts);                    
                    SetObjectName(Config.Tables[i]);
                }
                catch (Exception ex)
                {
                    log.AppendLine("\t进度条显示错误： [" + ex.Message + "]");
                }

                // Table names are upper-cased before conversion, while view names are passed
                // unchanged.
                bool success = converDb.ConvertTable(Config.Tables[i].ToUpper());
                if (success)
                {
                    // The record counts are read from converDb after each table; _ImportMessage
                    // adds a line only when it is non-empty.
                    log.AppendLine("转换成功\r\n" + Work + "需要转换的记录数：" + Work + " [" + converDb._ReocordCount + "]\r\n" + Work + "成功转换的记录数： [" + converDb._SucessReocordCount + "]");
                    if (converDb._ImportMessage.Length > 0)
                        log.AppendLine("转换的结果信息： [" + converDb._ImportMessage + "]");
                }
                else
                {
                    log.AppendLine("转换错误：" + Work + " [" + converDb._Message + "]");
                }
                log.AppendLine("------------------------------------------------------------------------------");
            }
            Log.Write(log.ToString(), "转换表日志");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult bl = MessageBox.Show("确认停止？", "提示信息", MessageBoxButtons.YesNo);
            if (bl == DialogResult.Yes)
            {
                // The worker is ended only after a Yes; Back is then enabled so the user can
                // return to the selection form.
                threadItems.Abort(); btnCancel.Enabled = false; btnPre.Enabled = true;
            }
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed first, which aborts the worker, and then the saved selection
            // form is shown maximized. If neither form is set, the click does nothing.
            if (_frmSelectTables != null)
            { this.Close(); _frmSelectTables.Show(); _frmSelectTables.WindowState = FormWindowState.Maximized; }
            else if (_frmSelectView != null)
            { this.Close(); _frmSelectView.Show(); _frmSelectView.WindowState = FormWindowState.Maximized; }
        }        

        private void frmProcess_SetcbListValue(string text)
        {
            // From the worker this method re-posts itself to the UI thread; BeginInvoke needs the
            // window handle, so it waits until the handle exists.
            if (cbList.InvokeRequired)
            {
                SetcbListValue1 d = new SetcbListValue1(frmProcess_SetcbListValue);
                while (!this.IsHandleCreated)
                {

                }
                cbList.BeginInvoke(d, new object[] { text });
            }
            else
            {
                // Only the first entry whose text equals text is checked; a name not in the list
                // changes nothing.
                for (int i = 0; i < cbList.Items.Count; i++)
                {
                    if (cbList.Items[i].ToString() == text)
                    { cbList.SetItemCheckState(i, CheckState.Checked); break; }
                }
            }
        }

        private void frmProcess_setP1Value(int value, int max)
        {
            // The bar and the label test InvokeRequired separately, so a call from the worker
            // posts two calls, and each of them sets both the bar and the label to the same
            // values.
            if (pbTotal.InvokeRequired)
            {
                SetP2 d = new SetP2(frmProcess_setP1Value);
                while (!this.IsHandleCreated)
                {

                }
                pbTotal.BeginInvoke(d, new object[] { value, max });
            }
            else
            {
                // Maximum is set before Value because Value may not exceed Maximum; with max 5 and
                // value 3 the bar shows three fifths.
                pbTotal.Maximum = max;
                pbTotal.Value = value;
            }
            if (lblTotal.InvokeRequired)
            {
                SetP2 d = new SetP2(frmProcess_setP1Value);
                while (!this.IsHandleCreated)
                {

                }
                lblTotal.BeginInvoke(d, new object[] { value, max });
            }
            else
                lblTotal.Text = value + "/" + max;
        }

        /// <summary>
        /// Shows the name of the table or view now being converted, posting to the UI thread when
        /// called from the worker.
        /// </summary>
        private void SetObjectName(string text)
        {
            if (lblObjectName.InvokeRequired)
            {
                SetObjectNameHandler d = new SetObjectNameHandler(SetObjectName);
                while (!this.IsHandleCreated)
                {

                }
                lblObjectName.BeginInvoke(d, new object[] { text });
            }
            else
                lblObjectName.Text = text;
        }

        private void convertDb_setPartValue(int value, int max)
        {
            if (pbDepart.InvokeRequired)
            {
                SetpbPartHandler d = new SetpbPartHandler(convertDb_setPartValue);
                while (!this.IsHandleCreated)
                {

                }
                pbDepart.BeginInvoke(d, new object[] { value, max });
            }
            else
            {
                pbDepart.Maximum = max;
                // A value above the new maximum leaves the bar where it is but still appears in
                // lblp2, for example 120/100.
                if (value <= pbDepart.Maximum)
                    pbDepart.Value = value;
            }
            if (lblp2.InvokeRequired)
            {
                SetpbPartHandler d = new SetpbPartHandler(convertDb_setPartValue);
                while (!this.IsHandleCreated)
                {

                }
                lblp2.BeginInvoke(d, new object[] { value, max });
            }
            else
                lblp2.Text = value + "/" + max;
        }

        /// <summary>
        /// Public, so the worker can enable or disable Back from its own thread; the change is
        /// posted to the UI thread.
        /// </summary>
        public void SetbtnPre(bool text)
        {
            if (btnPre.InvokeRequired)
            {
                SetbtnPreHandler d = new SetbtnPreHandler(SetbtnPre);
                while (!this.IsHandleCreated)
                {

                }
                btnPre.BeginInvoke(d, new object[] { text });
            }
            else
                btnPre.Enabled = text;
        }

        public void SetbtnCancel(bool text)
        {
            if (btnCancel.InvokeRequired)
            {
                SetbtnCancelHandler d = new SetbtnCancelHandler(SetbtnCancel);
                while (!this.IsHandleCreated)
                {

                }
                btnCancel.BeginInvoke(d, new object[] { text });
            }
            else
                btnCancel.Enabled = text; 
        }

        /// <summary>
        /// Closing the window, by Back or by its close box, stops a conversion that is still running.
        /// </summary>
        private void frmProcess_FormClosed(object sender, FormClosedEventArgs e)
        {
            threadItems.Abort();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            btnCancel.Enabled = false;
        }
    }    
}
