using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATOR
{
    partial class DatatableForm
    {

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatatableForm));
            this.result_dgview = new System.Windows.Forms.DataGridView();
            this.index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voltageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.setPassFailBtn = new Syncfusion.Windows.Forms.ButtonAdv();
            this.checkSoundBox = new System.Windows.Forms.CheckBox();
            this.goalTitleLbl = new System.Windows.Forms.Label();
            this.between_lbl = new System.Windows.Forms.Label();
            this.goal_lbl = new System.Windows.Forms.Label();
            this.countValueLbl = new System.Windows.Forms.Label();
            this.countLbl = new System.Windows.Forms.Label();
            this.checkPassFailBox = new System.Windows.Forms.CheckBox();
            this.filePathLabel = new System.Windows.Forms.Label();
            this.filePathTxtBox = new System.Windows.Forms.TextBox();
            this.convertFileFmtLabel = new System.Windows.Forms.Label();
            this.wordBtn = new Syncfusion.Windows.Forms.ButtonAdv();
            this.excelBtn = new Syncfusion.Windows.Forms.ButtonAdv();
            this.dataTableSplitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.infoGBox = new System.Windows.Forms.GroupBox();
            this.InfoLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.result_dgview)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSplitContainer)).BeginInit();
            this.dataTableSplitContainer.Panel1.SuspendLayout();
            this.dataTableSplitContainer.Panel2.SuspendLayout();
            this.dataTableSplitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.infoGBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // result_dgview
            // 
            this.result_dgview.AllowUserToAddRows = false;
            this.result_dgview.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.result_dgview.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.result_dgview.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.result_dgview.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.result_dgview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.result_dgview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.result_dgview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.index,
            this.voltageColumn,
            this.currentColumn,
            this.timeColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.result_dgview.DefaultCellStyle = dataGridViewCellStyle3;
            this.result_dgview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.result_dgview.Location = new System.Drawing.Point(0, 0);
            this.result_dgview.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.result_dgview.Name = "result_dgview";
            this.result_dgview.RowHeadersVisible = false;
            this.result_dgview.RowTemplate.Height = 27;
            this.result_dgview.Size = new System.Drawing.Size(546, 389);
            this.result_dgview.TabIndex = 0;
            // 
            // index
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.index.DefaultCellStyle = dataGridViewCellStyle4;
            this.index.HeaderText = "참조번호";
            this.index.Name = "index";
            this.index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // voltageColumn
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.voltageColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.voltageColumn.HeaderText = "Voltage(V)";
            this.voltageColumn.Name = "voltageColumn";
            this.voltageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // currentColumn
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.currentColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.currentColumn.HeaderText = "Current(A)";
            this.currentColumn.Name = "currentColumn";
            this.currentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // timeColumn
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.timeColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.timeColumn.HeaderText = "Time(sec)";
            this.timeColumn.Name = "timeColumn";
            this.timeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(546, 57);
            this.panel3.TabIndex = 14;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.setPassFailBtn);
            this.panel2.Controls.Add(this.checkSoundBox);
            this.panel2.Controls.Add(this.goalTitleLbl);
            this.panel2.Controls.Add(this.between_lbl);
            this.panel2.Controls.Add(this.goal_lbl);
            this.panel2.Controls.Add(this.countValueLbl);
            this.panel2.Controls.Add(this.countLbl);
            this.panel2.Controls.Add(this.checkPassFailBox);
            this.panel2.Controls.Add(this.filePathLabel);
            this.panel2.Controls.Add(this.filePathTxtBox);
            this.panel2.Controls.Add(this.convertFileFmtLabel);
            this.panel2.Controls.Add(this.wordBtn);
            this.panel2.Controls.Add(this.excelBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(-250, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(796, 57);
            this.panel2.TabIndex = 13;
            // 
            // setPassFailBtn
            // 
            this.setPassFailBtn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.setPassFailBtn.BeforeTouchSize = new System.Drawing.Size(94, 25);
            this.setPassFailBtn.Enabled = false;
            this.setPassFailBtn.IsBackStageButton = false;
            this.setPassFailBtn.Location = new System.Drawing.Point(507, 27);
            this.setPassFailBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.setPassFailBtn.Name = "setPassFailBtn";
            this.setPassFailBtn.Size = new System.Drawing.Size(94, 25);
            this.setPassFailBtn.TabIndex = 119;
            this.setPassFailBtn.Text = "판정범위설정";
            this.setPassFailBtn.Click += new System.EventHandler(this.setPassFailBtn_Click_1);
            // 
            // checkSoundBox
            // 
            this.checkSoundBox.AutoSize = true;
            this.checkSoundBox.Enabled = false;
            this.checkSoundBox.Location = new System.Drawing.Point(433, 34);
            this.checkSoundBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkSoundBox.Name = "checkSoundBox";
            this.checkSoundBox.Size = new System.Drawing.Size(72, 16);
            this.checkSoundBox.TabIndex = 117;
            this.checkSoundBox.Text = "소리적용";
            this.checkSoundBox.UseVisualStyleBackColor = true;
            // 
            // goalTitleLbl
            // 
            this.goalTitleLbl.AutoSize = true;
            this.goalTitleLbl.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.goalTitleLbl.ForeColor = System.Drawing.Color.Navy;
            this.goalTitleLbl.Location = new System.Drawing.Point(263, 6);
            this.goalTitleLbl.Name = "goalTitleLbl";
            this.goalTitleLbl.Size = new System.Drawing.Size(54, 21);
            this.goalTitleLbl.TabIndex = 107;
            this.goalTitleLbl.Text = "목표 /";
            this.goalTitleLbl.Visible = false;
            // 
            // between_lbl
            // 
            this.between_lbl.AutoSize = true;
            this.between_lbl.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.between_lbl.ForeColor = System.Drawing.Color.Navy;
            this.between_lbl.Location = new System.Drawing.Point(299, 30);
            this.between_lbl.Name = "between_lbl";
            this.between_lbl.Size = new System.Drawing.Size(16, 21);
            this.between_lbl.TabIndex = 101;
            this.between_lbl.Text = "/";
            this.between_lbl.Visible = false;
            // 
            // goal_lbl
            // 
            this.goal_lbl.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.goal_lbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.goal_lbl.Location = new System.Drawing.Point(264, 29);
            this.goal_lbl.Name = "goal_lbl";
            this.goal_lbl.Size = new System.Drawing.Size(37, 26);
            this.goal_lbl.TabIndex = 100;
            this.goal_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.goal_lbl.Visible = false;
            // 
            // countValueLbl
            // 
            this.countValueLbl.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.countValueLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.countValueLbl.Location = new System.Drawing.Point(315, 27);
            this.countValueLbl.Name = "countValueLbl";
            this.countValueLbl.Size = new System.Drawing.Size(37, 26);
            this.countValueLbl.TabIndex = 100;
            this.countValueLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.countValueLbl.Visible = false;
            // 
            // countLbl
            // 
            this.countLbl.AutoSize = true;
            this.countLbl.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.countLbl.ForeColor = System.Drawing.Color.Navy;
            this.countLbl.Location = new System.Drawing.Point(313, 6);
            this.countLbl.Name = "countLbl";
            this.countLbl.Size = new System.Drawing.Size(42, 21);
            this.countLbl.TabIndex = 99;
            this.countLbl.Text = "현재";
            this.countLbl.Visible = false;
            // 
            // checkPassFailBox
            // 
            this.checkPassFailBox.AutoSize = true;
            this.checkPassFailBox.Enabled = false;
            this.checkPassFailBox.Location = new System.Drawing.Point(355, 34);
            this.checkPassFailBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkPassFailBox.Name = "checkPassFailBox";
            this.checkPassFailBox.Size = new System.Drawing.Size(72, 16);
            this.checkPassFailBox.TabIndex = 15;
            this.checkPassFailBox.Text = "판정적용";
            this.checkPassFailBox.UseVisualStyleBackColor = true;
            this.checkPassFailBox.CheckedChanged += new System.EventHandler(this.checkPassFailBox_CheckedChanged);
            // 
            // filePathLabel
            // 
            this.filePathLabel.AutoSize = true;
            this.filePathLabel.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.filePathLabel.Location = new System.Drawing.Point(382, 9);
            this.filePathLabel.Name = "filePathLabel";
            this.filePathLabel.Size = new System.Drawing.Size(29, 12);
            this.filePathLabel.TabIndex = 14;
            this.filePathLabel.Text = "경로";
            // 
            // filePathTxtBox
            // 
            this.filePathTxtBox.Location = new System.Drawing.Point(417, 4);
            this.filePathTxtBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.filePathTxtBox.Name = "filePathTxtBox";
            this.filePathTxtBox.Size = new System.Drawing.Size(367, 21);
            this.filePathTxtBox.TabIndex = 12;
            // 
            // convertFileFmtLabel
            // 
            this.convertFileFmtLabel.AutoSize = true;
            this.convertFileFmtLabel.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.convertFileFmtLabel.Location = new System.Drawing.Point(607, 32);
            this.convertFileFmtLabel.Name = "convertFileFmtLabel";
            this.convertFileFmtLabel.Size = new System.Drawing.Size(58, 15);
            this.convertFileFmtLabel.TabIndex = 3;
            this.convertFileFmtLabel.Text = "파일변경:";
            // 
            // wordBtn
            // 
            this.wordBtn.BeforeTouchSize = new System.Drawing.Size(54, 25);
            this.wordBtn.Enabled = false;
            this.wordBtn.IsBackStageButton = false;
            this.wordBtn.Location = new System.Drawing.Point(735, 28);
            this.wordBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.wordBtn.Name = "wordBtn";
            this.wordBtn.Size = new System.Drawing.Size(54, 25);
            this.wordBtn.TabIndex = 6;
            this.wordBtn.Text = "Word";
            this.wordBtn.Click += new System.EventHandler(this.wordBtn_Click);
            // 
            // excelBtn
            // 
            this.excelBtn.BeforeTouchSize = new System.Drawing.Size(54, 25);
            this.excelBtn.Enabled = false;
            this.excelBtn.IsBackStageButton = false;
            this.excelBtn.Location = new System.Drawing.Point(675, 28);
            this.excelBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.excelBtn.Name = "excelBtn";
            this.excelBtn.Size = new System.Drawing.Size(54, 25);
            this.excelBtn.TabIndex = 5;
            this.excelBtn.Text = "Excel";
            this.excelBtn.Click += new System.EventHandler(this.excelBtn_Click);
            // 
            // dataTableSplitContainer
            // 
            this.dataTableSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTableSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.dataTableSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.dataTableSplitContainer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataTableSplitContainer.Name = "dataTableSplitContainer";
            this.dataTableSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // dataTableSplitContainer.Panel1
            // 
            this.dataTableSplitContainer.Panel1.Controls.Add(this.panel3);
            this.dataTableSplitContainer.Panel1.Controls.Add(this.panel1);
            // 
            // dataTableSplitContainer.Panel2
            // 
            this.dataTableSplitContainer.Panel2.Controls.Add(this.result_dgview);
            this.dataTableSplitContainer.Size = new System.Drawing.Size(546, 545);
            this.dataTableSplitContainer.SplitterDistance = 153;
            this.dataTableSplitContainer.SplitterWidth = 3;
            this.dataTableSplitContainer.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.infoGBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 71);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(546, 82);
            this.panel1.TabIndex = 12;
            // 
            // infoGBox
            // 
            this.infoGBox.Controls.Add(this.InfoLabel);
            this.infoGBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoGBox.Location = new System.Drawing.Point(0, 0);
            this.infoGBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.infoGBox.Name = "infoGBox";
            this.infoGBox.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.infoGBox.Size = new System.Drawing.Size(546, 82);
            this.infoGBox.TabIndex = 8;
            this.infoGBox.TabStop = false;
            this.infoGBox.Text = "로깅 정보";
            // 
            // InfoLabel
            // 
            this.InfoLabel.AutoSize = true;
            this.InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoLabel.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.InfoLabel.Location = new System.Drawing.Point(3, 16);
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Size = new System.Drawing.Size(30, 12);
            this.InfoLabel.TabIndex = 0;
            this.InfoLabel.Text = "     ";
            // 
            // DatatableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(546, 545);
            this.ControlBox = false;
            this.Controls.Add(this.dataTableSplitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(558, 581);
            this.Name = "DatatableForm";
            this.Text = "테이블";
            this.Load += new System.EventHandler(this.dataTableForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.result_dgview)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.dataTableSplitContainer.Panel1.ResumeLayout(false);
            this.dataTableSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSplitContainer)).EndInit();
            this.dataTableSplitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.infoGBox.ResumeLayout(false);
            this.infoGBox.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        public DataGridView result_dgview;
        private Panel panel3;
        private Panel panel2;
        public Label countValueLbl;
        public Label countLbl;
        public System.Windows.Forms.CheckBox checkPassFailBox;
        private System.Windows.Forms.Label filePathLabel;
        private Label convertFileFmtLabel;
        public ButtonAdv wordBtn;
        public ButtonAdv excelBtn;
        private System.Windows.Forms.SplitContainer dataTableSplitContainer;
        private System.Windows.Forms.Panel panel1;
        private GroupBox infoGBox;
        private System.Windows.Forms.Label InfoLabel;
        public Label goal_lbl;
        public Label between_lbl;
        public TextBox filePathTxtBox;
        private DataGridViewTextBoxColumn index;
        private DataGridViewTextBoxColumn voltageColumn;
        private DataGridViewTextBoxColumn currentColumn;
        private DataGridViewTextBoxColumn timeColumn;
        public Label goalTitleLbl;
        public System.Windows.Forms.CheckBox checkSoundBox;
        public ButtonAdv setPassFailBtn;
    }
}
