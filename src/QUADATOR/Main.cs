/*
 * Drives a logging run against one instrument reached over VISA, with the table window as the
 * place each reading ends up. Main_Load restores the saved address and opens the table window;
 * connectBtn_Click opens the session and moves instrMode from SETTING to IDLE; startBtn_Click
 * copies the start, interval and stop choices into Utils and calls startLogging. startLogging
 * loops on the UI thread, calling takeSample until isLoggingStopped says so, and stopRequested is
 * the one flag that the stop button and form closing use to end that loop.
 */
using Ivi.Visa.Interop;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUADATOR
{
    /// <summary>
    /// The main window: connects to the instrument over VISA and logs its voltage and current
    /// readings into the table window, which it creates and shows beside itself.
    /// </summary>
    public class Main : MetroForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.TextBox addressTxtBox;
        private Syncfusion.Windows.Forms.ButtonAdv connectBtn;
        private System.Windows.Forms.Label idnLabel;
        private System.Windows.Forms.Label idnValueLbl;
        private System.Windows.Forms.GroupBox startGBox;
        private System.Windows.Forms.RadioButton startBtnRadio;
        private System.Windows.Forms.RadioButton startTimeRadio;
        private System.Windows.Forms.DateTimePicker startTimePicker;
        private System.Windows.Forms.GroupBox intervalGBox;
        private System.Windows.Forms.RadioButton minIntervalRadio;
        private System.Windows.Forms.RadioButton timeIntervalRadio;
        private System.Windows.Forms.NumericUpDown intervalNumeric;
        private System.Windows.Forms.GroupBox stopGBox;
        private System.Windows.Forms.RadioButton stopBtnRadio;
        private System.Windows.Forms.RadioButton stopTimeRadio;
        private System.Windows.Forms.NumericUpDown stopTimeNumeric;
        private System.Windows.Forms.RadioButton stopSampleRadio;
        private System.Windows.Forms.NumericUpDown sampleNumeric;
        private Syncfusion.Windows.Forms.ButtonAdv startBtn;
        private Syncfusion.Windows.Forms.ButtonAdv stopBtn;
        private System.Windows.Forms.Label voltLabel;
        private System.Windows.Forms.Label voltValueLbl;
        private System.Windows.Forms.Label voltUnitLbl;
        private System.Windows.Forms.Label currLabel;
        private System.Windows.Forms.Label currValueLbl;
        private System.Windows.Forms.Label currUnitLbl;

        /// <summary>
        /// Created in Main_Load, so any handler that reaches it runs after the form has loaded.
        /// </summary>
        private DatatableForm dataTableForm;
        /// <summary>
        /// Set only after a session has opened and answered *IDN?, so takeSample never runs against
        /// a half-opened session.
        /// </summary>
        private IFormattedIO488 instrumentIO;
        /// <summary>
        /// Starts at SETTING, which keeps startBtn_Click from doing anything until a connect
        /// succeeds; LOGGING makes both connect and start return at once while a run is going.
        /// </summary>
        private INSTR_MODE instrMode = INSTR_MODE.SETTING;
        /// <summary>
        /// Read by the wait and sample loops between Utils.Delay calls, so a click or a close that
        /// arrives during a delay is seen on the next check.
        /// </summary>
        private bool stopRequested = false;
        /// <summary>
        /// Copied from stopTimeNumeric when a run starts, so editing the box mid-run does not move
        /// the time limit.
        /// </summary>
        private double stopSeconds = 0;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.addressLabel = new System.Windows.Forms.Label();
            this.addressTxtBox = new System.Windows.Forms.TextBox();
            this.connectBtn = new Syncfusion.Windows.Forms.ButtonAdv();
            this.idnLabel = new System.Windows.Forms.Label();
            this.idnValueLbl = new System.Windows.Forms.Label();
            this.startGBox = new System.Windows.Forms.GroupBox();
            this.startBtnRadio = new System.Windows.Forms.RadioButton();
            this.startTimeRadio = new System.Windows.Forms.RadioButton();
            this.startTimePicker = new System.Windows.Forms.DateTimePicker();
            this.intervalGBox = new System.Windows.Forms.GroupBox();
            this.minIntervalRadio = new System.Windows.Forms.RadioButton();
            this.timeIntervalRadio = new System.Windows.Forms.RadioButton();
            this.intervalNumeric = new System.Windows.Forms.NumericUpDown();
            this.stopGBox = new System.Windows.Forms.GroupBox();
            this.stopBtnRadio = new System.Windows.Forms.RadioButton();
            this.stopTimeRadio = new System.Windows.Forms.RadioButton();
            this.stopTimeNumeric = new System.Windows.Forms.NumericUpDown();
            this.stopSampleRadio = new System.Windows.Forms.RadioButton();
            this.sampleNumeric = new System.Windows.Forms.NumericUpDown();
            this.startBtn = new Syncfusion.Windows.Forms.ButtonAdv();
            this.stopBtn = new Syncfusion.Windows.Forms.ButtonAdv();
            this.voltLabel = new System.Windows.Forms.Label();
            this.voltValueLbl = new System.Windows.Forms.Label();
            this.voltUnitLbl = new System.Windows.Forms.Label();
            this.currLabel = new System.Windows.Forms.Label();
            this.currValueLbl = new System.Windows.Forms.Label();
            this.currUnitLbl = new System.Windows.Forms.Label();
            this.startGBox.SuspendLayout();
            this.intervalGBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumeric)).BeginInit();
            this.stopGBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopTimeNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(12, 18);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(41, 12);
            this.addressLabel.TabIndex = 0;
            this.addressLabel.Text = "주소 :";
            // 
            // addressTxtBox
            // 
            this.addressTxtBox.Location = new System.Drawing.Point(82, 14);
            this.addressTxtBox.Name = "addressTxtBox";
            this.addressTxtBox.Size = new System.Drawing.Size(280, 21);
            this.addressTxtBox.TabIndex = 1;
            // 
            // connectBtn
            // 
            this.connectBtn.BeforeTouchSize = new System.Drawing.Size(70, 25);
            this.connectBtn.IsBackStageButton = false;
            this.connectBtn.Location = new System.Drawing.Point(372, 12);
            this.connectBtn.Name = "connectBtn";
            this.connectBtn.Size = new System.Drawing.Size(70, 25);
            this.connectBtn.TabIndex = 2;
            this.connectBtn.Text = "연결";
            this.connectBtn.Click += new System.EventHandler(this.connectBtn_Click);
            // 
            // idnLabel
            // 
            this.idnLabel.AutoSize = true;
            this.idnLabel.Location = new System.Drawing.Point(12, 48);
            this.idnLabel.Name = "idnLabel";
            this.idnLabel.Size = new System.Drawing.Size(65, 12);
            this.idnLabel.TabIndex = 3;
            this.idnLabel.Text = "기기정보 :";
            // 
            // idnValueLbl
            // 
            this.idnValueLbl.AutoSize = true;
            this.idnValueLbl.ForeColor = System.Drawing.Color.Navy;
            this.idnValueLbl.Location = new System.Drawing.Point(82, 48);
            this.idnValueLbl.Name = "idnValueLbl";
            this.idnValueLbl.Size = new System.Drawing.Size(0, 12);
            this.idnValueLbl.TabIndex = 4;
            // 
            // startGBox
            // 
            this.startGBox.Controls.Add(this.startBtnRadio);
            this.startGBox.Controls.Add(this.startTimeRadio);
            this.startGBox.Controls.Add(this.startTimePicker);
            this.startGBox.Location = new System.Drawing.Point(12, 76);
            this.startGBox.Name = "startGBox";
            this.startGBox.Size = new System.Drawing.Size(170, 110);
            this.startGBox.TabIndex = 5;
            this.startGBox.TabStop = false;
            this.startGBox.Text = "로깅 시작 조건";
            // 
            // startBtnRadio
            // 
            this.startBtnRadio.AutoSize = true;
            this.startBtnRadio.Checked = true;
            this.startBtnRadio.Location = new System.Drawing.Point(10, 22);
            this.startBtnRadio.Name = "startBtnRadio";
            this.startBtnRadio.Size = new System.Drawing.Size(75, 16);
            this.startBtnRadio.TabIndex = 0;
            this.startBtnRadio.TabStop = true;
            this.startBtnRadio.Text = "버튼 시작";
            this.startBtnRadio.UseVisualStyleBackColor = true;
            // 
            // startTimeRadio
            // 
            this.startTimeRadio.AutoSize = true;
            this.startTimeRadio.Location = new System.Drawing.Point(10, 48);
            this.startTimeRadio.Name = "startTimeRadio";
            this.startTimeRadio.Size = new System.Drawing.Size(75, 16);
            this.startTimeRadio.TabIndex = 1;
            this.startTimeRadio.Text = "시간 시작";
            this.startTimeRadio.UseVisualStyleBackColor = true;
            // 
            // startTimePicker
            // 
            this.startTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.startTimePicker.Location = new System.Drawing.Point(10, 74);
            this.startTimePicker.Name = "startTimePicker";
            this.startTimePicker.ShowUpDown = true;
            this.startTimePicker.Size = new System.Drawing.Size(150, 21);
            this.startTimePicker.TabIndex = 2;
            // 
            // intervalGBox
            // 
            this.intervalGBox.Controls.Add(this.minIntervalRadio);
            this.intervalGBox.Controls.Add(this.timeIntervalRadio);
            this.intervalGBox.Controls.Add(this.intervalNumeric);
            this.intervalGBox.Location = new System.Drawing.Point(192, 76);
            this.intervalGBox.Name = "intervalGBox";
            this.intervalGBox.Size = new System.Drawing.Size(170, 110);
            this.intervalGBox.TabIndex = 6;
            this.intervalGBox.TabStop = false;
            this.intervalGBox.Text = "측정 간격";
            // 
            // minIntervalRadio
            // 
            this.minIntervalRadio.AutoSize = true;
            this.minIntervalRadio.Checked = true;
            this.minIntervalRadio.Location = new System.Drawing.Point(10, 22);
            this.minIntervalRadio.Name = "minIntervalRadio";
            this.minIntervalRadio.Size = new System.Drawing.Size(75, 16);
            this.minIntervalRadio.TabIndex = 0;
            this.minIntervalRadio.TabStop = true;
            this.minIntervalRadio.Text = "최소 간격";
            this.minIntervalRadio.UseVisualStyleBackColor = true;
            // 
            // timeIntervalRadio
            // 
            this.timeIntervalRadio.AutoSize = true;
            this.timeIntervalRadio.Location = new System.Drawing.Point(10, 48);
            this.timeIntervalRadio.Name = "timeIntervalRadio";
            this.timeIntervalRadio.Size = new System.Drawing.Size(99, 16);
            this.timeIntervalRadio.TabIndex = 1;
            this.timeIntervalRadio.Text = "시간 간격(ms)";
            this.timeIntervalRadio.UseVisualStyleBackColor = true;
            // 
            // intervalNumeric
            // 
            this.intervalNumeric.Location = new System.Drawing.Point(10, 74);
            this.intervalNumeric.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.intervalNumeric.Name = "intervalNumeric";
            this.intervalNumeric.Size = new System.Drawing.Size(150, 21);
            this.intervalNumeric.TabIndex = 2;
            this.intervalNumeric.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // stopGBox
            // 
            this.stopGBox.Controls.Add(this.stopBtnRadio);
            this.stopGBox.Controls.Add(this.stopTimeRadio);
            this.stopGBox.Controls.Add(this.stopTimeNumeric);
            this.stopGBox.Controls.Add(this.stopSampleRadio);
            this.stopGBox.Controls.Add(this.sampleNumeric);
            this.stopGBox.Location = new System.Drawing.Point(372, 76);
            this.stopGBox.Name = "stopGBox";
            this.stopGBox.Size = new System.Drawing.Size(200, 110);
            this.stopGBox.TabIndex = 7;
            this.stopGBox.TabStop = false;
            this.stopGBox.Text = "로깅 정지 조건";
            // 
            // stopBtnRadio
            // 
            this.stopBtnRadio.AutoSize = true;
            this.stopBtnRadio.Checked = true;
            this.stopBtnRadio.Location = new System.Drawing.Point(10, 22);
            this.stopBtnRadio.Name = "stopBtnRadio";
            this.stopBtnRadio.Size = new System.Drawing.Size(75, 16);
            this.stopBtnRadio.TabIndex = 0;
            this.stopBtnRadio.TabStop = true;
            this.stopBtnRadio.Text = "버튼 정지";
            this.stopBtnRadio.UseVisualStyleBackColor = true;
            // 
            // stopTimeRadio
            // 
            this.stopTimeRadio.AutoSize = true;
            this.stopTimeRadio.Location = new System.Drawing.Point(10, 48);
            this.stopTimeRadio.Name = "stopTimeRadio";
            this.stopTimeRadio.Size = new System.Drawing.Size(99, 16);
            this.stopTimeRadio.TabIndex = 1;
            this.stopTimeRadio.Text = "시간 정지(sec)";
            this.stopTimeRadio.UseVisualStyleBackColor = true;
            // 
            // stopTimeNumeric
            // 
            this.stopTimeNumeric.Location = new System.Drawing.Point(120, 46);
            this.stopTimeNumeric.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.stopTimeNumeric.Name = "stopTimeNumeric";
            this.stopTimeNumeric.Size = new System.Drawing.Size(70, 21);
            this.stopTimeNumeric.TabIndex = 2;
            this.stopTimeNumeric.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // stopSampleRadio
            // 
            this.stopSampleRadio.AutoSize = true;
            this.stopSampleRadio.Location = new System.Drawing.Point(10, 76);
            this.stopSampleRadio.Name = "stopSampleRadio";
            this.stopSampleRadio.Size = new System.Drawing.Size(99, 16);
            this.stopSampleRadio.TabIndex = 3;
            this.stopSampleRadio.Text = "샘플 정지(개)";
            this.stopSampleRadio.UseVisualStyleBackColor = true;
            // 
            // sampleNumeric
            // 
            this.sampleNumeric.Location = new System.Drawing.Point(120, 74);
            this.sampleNumeric.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.sampleNumeric.Name = "sampleNumeric";
            this.sampleNumeric.Size = new System.Drawing.Size(70, 21);
            this.sampleNumeric.TabIndex = 4;
            this.sampleNumeric.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // startBtn
            // 
            this.startBtn.BeforeTouchSize = new System.Drawing.Size(90, 34);
            this.startBtn.IsBackStageButton = false;
            this.startBtn.Location = new System.Drawing.Point(386, 200);
            this.startBtn.Name = "startBtn";
            this.startBtn.Size = new System.Drawing.Size(90, 34);
            this.startBtn.TabIndex = 8;
            this.startBtn.Text = "시작";
            this.startBtn.Click += new System.EventHandler(this.startBtn_Click);
            // 
            // stopBtn
            // 
            this.stopBtn.BeforeTouchSize = new System.Drawing.Size(90, 34);
            this.stopBtn.IsBackStageButton = false;
            this.stopBtn.Location = new System.Drawing.Point(482, 200);
            this.stopBtn.Name = "stopBtn";
            this.stopBtn.Size = new System.Drawing.Size(90, 34);
            this.stopBtn.TabIndex = 9;
            this.stopBtn.Text = "정지";
            this.stopBtn.Click += new System.EventHandler(this.stopBtn_Click);
            // 
            // voltLabel
            // 
            this.voltLabel.AutoSize = true;
            this.voltLabel.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.voltLabel.Location = new System.Drawing.Point(12, 204);
            this.voltLabel.Name = "voltLabel";
            this.voltLabel.Size = new System.Drawing.Size(52, 21);
            this.voltLabel.TabIndex = 10;
            this.voltLabel.Text = "전압 :";
            // 
            // voltValueLbl
            // 
            this.voltValueLbl.Font = new System.Drawing.Font("맑은 고딕", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.voltValueLbl.ForeColor = System.Drawing.Color.Blue;
            this.voltValueLbl.Location = new System.Drawing.Point(70, 194);
            this.voltValueLbl.Name = "voltValueLbl";
            this.voltValueLbl.Size = new System.Drawing.Size(200, 40);
            this.voltValueLbl.TabIndex = 11;
            this.voltValueLbl.Text = "---";
            this.voltValueLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // voltUnitLbl
            // 
            this.voltUnitLbl.AutoSize = true;
            this.voltUnitLbl.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.voltUnitLbl.Location = new System.Drawing.Point(276, 204);
            this.voltUnitLbl.Name = "voltUnitLbl";
            this.voltUnitLbl.Size = new System.Drawing.Size(0, 21);
            this.voltUnitLbl.TabIndex = 12;
            // 
            // currLabel
            // 
            this.currLabel.AutoSize = true;
            this.currLabel.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.currLabel.Location = new System.Drawing.Point(12, 250);
            this.currLabel.Name = "currLabel";
            this.currLabel.Size = new System.Drawing.Size(52, 21);
            this.currLabel.TabIndex = 13;
            this.currLabel.Text = "전류 :";
            // 
            // currValueLbl
            // 
            this.currValueLbl.Font = new System.Drawing.Font("맑은 고딕", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.currValueLbl.ForeColor = System.Drawing.Color.Blue;
            this.currValueLbl.Location = new System.Drawing.Point(70, 240);
            this.currValueLbl.Name = "currValueLbl";
            this.currValueLbl.Size = new System.Drawing.Size(200, 40);
            this.currValueLbl.TabIndex = 14;
            this.currValueLbl.Text = "---";
            this.currValueLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // currUnitLbl
            // 
            this.currUnitLbl.AutoSize = true;
            this.currUnitLbl.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.currUnitLbl.Location = new System.Drawing.Point(276, 250);
            this.currUnitLbl.Name = "currUnitLbl";
            this.currUnitLbl.Size = new System.Drawing.Size(0, 21);
            this.currUnitLbl.TabIndex = 15;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 295);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.addressTxtBox);
            this.Controls.Add(this.connectBtn);
            this.Controls.Add(this.idnLabel);
            this.Controls.Add(this.idnValueLbl);
            this.Controls.Add(this.startGBox);
            this.Controls.Add(this.intervalGBox);
            this.Controls.Add(this.stopGBox);
            this.Controls.Add(this.startBtn);
            this.Controls.Add(this.stopBtn);
            this.Controls.Add(this.voltLabel);
            this.Controls.Add(this.voltValueLbl);
            this.Controls.Add(this.voltUnitLbl);
            this.Controls.Add(this.currLabel);
            this.Controls.Add(this.currValueLbl);
            this.Controls.Add(this.currUnitLbl);
            this.MetroColor = System.Drawing.Color.Transparent;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(1, 1);
            this.Text = "QUADATOR";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.startGBox.ResumeLayout(false);
            this.startGBox.PerformLayout();
            this.intervalGBox.ResumeLayout(false);
            this.intervalGBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumeric)).EndInit();
            this.stopGBox.ResumeLayout(false);
            this.stopGBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopTimeNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Main()
        {
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            INIFiles ini = new INIFiles();
            // An empty address field appears when the settings file or the key is missing, since
            // INIFiles.Read then returns "".
            addressTxtBox.Text = ini.Read("Instrument", "Address");

            dataTableForm = new DatatableForm();
            dataTableForm.Show();
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            stopRequested = true;
        }

        private void connectBtn_Click(object sender, EventArgs e)
        {
            if (instrMode == INSTR_MODE.LOGGING)
            {
                return;
            }
            try
            {
                // Both VISA objects are created by ProgID; if either is unavailable the catch
                // below shows the message and the mode stays SETTING.
                IResourceManager rm = (IResourceManager)Microsoft.VisualBasic.Interaction.CreateObject("VISA.GlobalRM");
                IFormattedIO488 io = (IFormattedIO488)Microsoft.VisualBasic.Interaction.CreateObject("VISA.BasicFormattedIO");
                // 2000 is the open timeout in milliseconds.
                io.IO = (IMessage)rm.Open(addressTxtBox.Text, AccessMode.NO_LOCK, 2000, "");
                io.WriteString("*IDN?");
                idnValueLbl.Text = io.ReadString();
                instrumentIO = io;
            }
            catch (Exception exp)
            {
                // A failed reconnect from IDLE falls back to SETTING, which blocks starting even
                // though an earlier session is still held in instrumentIO.
                instrMode = INSTR_MODE.SETTING;
                MessageBox.Show(exp.Message, "연결 실패");
                return;
            }
            instrMode = INSTR_MODE.IDLE;
            // These table controls stay usable only after a connect, because pass/fail judgement
            // needs a live instrument.
            dataTableForm.checkPassFailBox.Enabled = true;
            dataTableForm.checkSoundBox.Enabled = true;
            dataTableForm.setPassFailBtn.Enabled = true;
        }

        private void startBtn_Click(object sender, EventArgs e)
        {
            // Utils.Delay inside a run lets further clicks arrive, and this guard stops a second,
            // nested run.
            if (instrMode != INSTR_MODE.IDLE)
            {
                return;
            }
            Utils.setLoggingStartCondition(startTimeRadio.Checked ? LOGGING_STARTCONDITION.TIME_START : LOGGING_STARTCONDITION.BUTTON_START);
            Utils.setLoggingIntervalCondition(timeIntervalRadio.Checked ? LOGGING_INTERVALCONDITION.TIME_INTERVAL : LOGGING_INTERVALCONDITION.MININUM);
            if (stopTimeRadio.Checked)
            {
                Utils.setLoggingStopCondition(LOGGING_STOPCONDITION.TIME_STOP);
            }
            else if (stopSampleRadio.Checked)
            {
                Utils.setLoggingStopCondition(LOGGING_STOPCONDITION.SAMPLE_STOP);
            }
            else
            {
                Utils.setLoggingStopCondition(LOGGING_STOPCONDITION.BUTTON_STOP);
            }
            // Stored for every stop choice, because startLogging also shows it as the goal when
            // the sample stop is chosen.
            Utils.sampleCount = (uint)sampleNumeric.Value;
            stopSeconds = (double)stopTimeNumeric.Value;

            startLogging();
        }

        private void stopBtn_Click(object sender, EventArgs e)
        {
            stopRequested = true;
        }

        /// <summary>
        /// Clears the table and takes samples until the stop condition holds or the stop button is
        /// clicked. Utils.Delay keeps the windows live between samples.
        /// </summary>
        private void startLogging()
        {
            instrMode = INSTR_MODE.LOGGING;
            stopRequested = false;

            dataTableForm.setClearTable();
            dataTableForm.goalTitleLbl.Visible = true;
            dataTableForm.countLbl.Visible = true;
            dataTableForm.goal_lbl.Visible = true;
            dataTableForm.between_lbl.Visible = true;
            dataTableForm.countValueLbl.Visible = true;
            // Only the sample stop has a known end, so every other stop condition shows ∞ as the
            // goal.
            dataTableForm.goal_lbl.Text = (Utils.getLoggingStopCondition() == LOGGING_STOPCONDITION.SAMPLE_STOP) ? Utils.sampleCount.ToString() : "∞";
            dataTableForm.countValueLbl.Text = "0";

            if (Utils.getLoggingStartCondition() == LOGGING_STARTCONDITION.TIME_START)
            {
                // The picker's time is applied to today; if that time has already passed, the wait
                // loop is skipped and sampling starts at once, e.g. a 09:30 start clicked at
                // 10:00.
                DateTime startTime = DateTime.Today + startTimePicker.Value.TimeOfDay;
                while (DateTime.Now < startTime && !stopRequested)
                {
                    Utils.Delay(100);
                }
            }

            // Taken after the wait, so elapsed seconds and the time stop count from the first
            // sample, not from the click.
            DateTime beginTime = DateTime.Now;
            List<double> currentList = new List<double>();
            // Checked before each sample, so a stop during the start wait ends the run with no
            // samples, and a sample count of 0 takes none.
            while (!isLoggingStopped(beginTime, currentList.Count))
            {
                try
                {
                    takeSample(beginTime, currentList);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message, "측정 실패");
                    break;
                }
                // The minimum interval passes 0, which still goes through Utils.Delay between
                // samples so stop clicks are handled.
                Utils.Delay(Utils.getLoggingIntervalCondition() == LOGGING_INTERVALCONDITION.TIME_INTERVAL ? (int)intervalNumeric.Value : 0);
            }

            instrMode = INSTR_MODE.IDLE;
            // Export is enabled even after a run that ended on an error or took no rows.
            dataTableForm.excelBtn.Enabled = true;
            dataTableForm.wordBtn.Enabled = true;
        }

        private bool isLoggingStopped(DateTime beginTime, int samples)
        {
            switch (Utils.getLoggingStopCondition())
            {
                case LOGGING_STOPCONDITION.TIME_STOP:
                    // With 10 s chosen, a check at 10.2 s elapsed ends the run, so the last sample
                    // can fall just short of the limit.
                    return stopRequested || (DateTime.Now - beginTime).TotalSeconds >= stopSeconds;
                case LOGGING_STOPCONDITION.SAMPLE_STOP:
                    // samples is the number already taken, so a limit of 10 stops once the tenth
                    // row is in.
                    return stopRequested || samples >= Utils.sampleCount;
                default:
                    return stopRequested;
            }
        }

        /// <summary>
        /// Reads the voltage and the current, adds them as a row with the seconds since the run
        /// began, and shows them on this window and in the table's summary.
        /// </summary>
        private void takeSample(DateTime beginTime, List<double> currentList)
        {
            // Each query is written and its answer read before the next is sent, so the voltage
            // reply cannot be taken for the current.
            instrumentIO.WriteString("MEAS:VOLT?");
            double voltage = Convert.ToDouble(instrumentIO.ReadNumber(IEEEASCIIType.ASCIIType_R8));
            instrumentIO.WriteString("MEAS:CURR?");
            double current = Convert.ToDouble(instrumentIO.ReadNumber(IEEEASCIIType.ASCIIType_R8));
            // Measured after both reads, so the time column includes the instrument's response
            // time.
            double seconds = (DateTime.Now - beginTime).TotalSeconds;

            DataGridView table = dataTableForm.result_dgview;
            int row = table.Rows.Add(dataTableForm.getNextRowNumber(), Utils.ToEngineeringNotation(voltage), Utils.ToEngineeringNotation(current), Utils.ToEngineeringNotation(seconds));
            if (dataTableForm.checkPassFailBox.Checked)
            {
                string judgement = judgePassFail(current);
                // The pass/fail result goes into the table's "value" column of the row just added.
                table.Rows[row].Cells["value"].Value = judgement;
                if (judgement == "FAIL" && dataTableForm.checkSoundBox.Checked)
                {
                    System.Media.SystemSounds.Beep.Play();
                }
            }

            string unit;
            voltValueLbl.Text = Utils.ToEngineeringNotation(voltage, out unit);
            voltUnitLbl.Text = unit;
            currValueLbl.Text = Utils.ToEngineeringNotation_A(current, out unit);
            currUnitLbl.Text = unit;

            // The whole list of currents so far is handed to the table window on each sample, so
            // its summary is rebuilt from every reading of the run.
            currentList.Add(current);
            dataTableForm.countValueLbl.Text = currentList.Count.ToString();
            dataTableForm.loggingInformation(currentList);
        }

        /// <summary>
        /// PASS when the current lies within the range that the range dialog saved, else FAIL.
        /// </summary>
        private string judgePassFail(double current)
        {
            INIFiles ini = new INIFiles();
            // The range is read from the file on every sample, so a range saved mid-run applies
            // from the next row; a missing key gives "" and Double.Parse throws, which
            // startLogging's catch turns into a message and the end of the run.
            double maxValue = Double.Parse(ini.Read("Inspect", "maxValue"));
            double minValue = Double.Parse(ini.Read("Inspect", "minValue"));

            // Both limits are inclusive: with 0.1 to 0.5, a current of 0.5 gives PASS and 0.51
            // gives FAIL.
            return (current >= minValue && current <= maxValue) ? "PASS" : "FAIL";
        }
    }
}
