/*
 * Dialog for entering a maximum and a minimum range limit, each a number plus a unit prefix, kept
 * under section Inspect through INIFiles. The constructor fills the boxes with the stored text,
 * and the KeyPress handlers filter typed characters. The Save handler parses both boxes and scales
 * each by its unit's power of ten. It then checks that max is above min, and only then writes both
 * values and closes.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms;
using System.Windows.Forms;

namespace QUADATOR
{
    public class SetRangeForm : MetroForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private Syncfusion.Windows.Forms.ButtonAdv saveBtn;
        private System.Windows.Forms.ComboBox minUnitCBox;
        private System.Windows.Forms.ComboBox maxUnitCBox;
        private System.Windows.Forms.TextBox minTxtBox;
        private System.Windows.Forms.TextBox maxTxtBox;
        private System.Windows.Forms.Label minLabel;
        private System.Windows.Forms.Label maxLabel;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetRangeForm));
            this.label1 = new System.Windows.Forms.Label();
            this.saveBtn = new Syncfusion.Windows.Forms.ButtonAdv();
            this.minUnitCBox = new System.Windows.Forms.ComboBox();
            this.maxUnitCBox = new System.Windows.Forms.ComboBox();
            this.minTxtBox = new System.Windows.Forms.TextBox();
            this.maxTxtBox = new System.Windows.Forms.TextBox();
            this.minLabel = new System.Windows.Forms.Label();
            this.maxLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(84, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 21);
            this.label1.TabIndex = 25;
            this.label1.Text = "판정 범위 설정";
            // 
            // saveBtn
            // 
            this.saveBtn.BeforeTouchSize = new System.Drawing.Size(62, 34);
            this.saveBtn.IsBackStageButton = false;
            this.saveBtn.Location = new System.Drawing.Point(201, 138);
            this.saveBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(62, 34);
            this.saveBtn.TabIndex = 24;
            this.saveBtn.Text = "저장";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // minUnitCBox
            // 
            this.minUnitCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.minUnitCBox.FormattingEnabled = true;
            this.minUnitCBox.Items.AddRange(new object[] {
            "A"});
            this.minUnitCBox.Location = new System.Drawing.Point(182, 90);
            this.minUnitCBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.minUnitCBox.Name = "minUnitCBox";
            this.minUnitCBox.Size = new System.Drawing.Size(81, 20);
            this.minUnitCBox.TabIndex = 23;
            // 
            // maxUnitCBox
            // 
            this.maxUnitCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.maxUnitCBox.FormattingEnabled = true;
            this.maxUnitCBox.Items.AddRange(new object[] {
            "A"});
            this.maxUnitCBox.Location = new System.Drawing.Point(182, 44);
            this.maxUnitCBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.maxUnitCBox.Name = "maxUnitCBox";
            this.maxUnitCBox.Size = new System.Drawing.Size(81, 20);
            this.maxUnitCBox.TabIndex = 22;
            // 
            // minTxtBox
            // 
            this.minTxtBox.Location = new System.Drawing.Point(88, 90);
            this.minTxtBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.minTxtBox.Name = "minTxtBox";
            this.minTxtBox.Size = new System.Drawing.Size(88, 21);
            this.minTxtBox.TabIndex = 21;
            this.minTxtBox.Text = "0";
            this.minTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.minTxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.minTxtBox_KeyPress);
            // 
            // maxTxtBox
            // 
            this.maxTxtBox.Location = new System.Drawing.Point(88, 44);
            this.maxTxtBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.maxTxtBox.Name = "maxTxtBox";
            this.maxTxtBox.Size = new System.Drawing.Size(88, 21);
            this.maxTxtBox.TabIndex = 20;
            this.maxTxtBox.Text = "1";
            this.maxTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maxTxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maxTxtBox_KeyPress);
            // 
            // minLabel
            // 
            this.minLabel.AutoSize = true;
            this.minLabel.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.minLabel.Location = new System.Drawing.Point(9, 84);
            this.minLabel.Name = "minLabel";
            this.minLabel.Size = new System.Drawing.Size(68, 21);
            this.minLabel.TabIndex = 19;
            this.minLabel.Text = "최소값 :";
            // 
            // maxLabel
            // 
            this.maxLabel.AutoSize = true;
            this.maxLabel.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.maxLabel.Location = new System.Drawing.Point(9, 42);
            this.maxLabel.Name = "maxLabel";
            this.maxLabel.Size = new System.Drawing.Size(68, 21);
            this.maxLabel.TabIndex = 18;
            this.maxLabel.Text = "최대값 :";
            // 
            // SetRangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(288, 187);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.minUnitCBox);
            this.Controls.Add(this.maxUnitCBox);
            this.Controls.Add(this.minTxtBox);
            this.Controls.Add(this.maxTxtBox);
            this.Controls.Add(this.minLabel);
            this.Controls.Add(this.maxLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(300, 223);
            this.MetroColor = System.Drawing.Color.Transparent;
            this.MinimumSize = new System.Drawing.Size(300, 223);
            this.Name = "SetRangeForm";
            this.Text = "판정범위";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public SetRangeForm()
        {
            InitializeComponent();
            INIFiles ini = new INIFiles();

            // Selecting "A", the only item, keeps SelectedItem non-null for getMaxValue and
            // getMinValue, which call ToString on it.
            maxUnitCBox.SelectedIndex = 0;
            minUnitCBox.SelectedIndex = 0;

            // Stored text is shown as is. Save parses it again, so unparsable stored text makes
            // Save ask for a number.
            maxTxtBox.Text = ini.Read("Inspect", "maxValue");
            minTxtBox.Text = ini.Read("Inspect", "minValue");
        }

        private void maxTxtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, Backspace, '.', '-' and '+' reach the box; setting Handled swallows any
            // other key. This limits characters, not form, so text like "1.2.3" or a lone "-"
            // still reaches Double.Parse and fails there.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back) && e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != '+')
            {
                e.Handled = true;
            }
        }
        private void minTxtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back) && e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != '+')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Maps the first character of a unit string to its power-of-ten factor, e.g. "m" gives
        /// 0.001 and "M" gives 1e6. A space or any unlisted character gives 1, including the "A"
        /// offered by the combo boxes. An empty string throws IndexOutOfRangeException at unit[0].
        /// </summary>
        public double convertUnitTxtToExponent(string unit){
            double result = 0.0;
            switch(unit[0]){//단위에 맞춰 10^x 단위에 맞추기
                case ' ' :
                    result = 1;
                    break;
                case 'G' :
                    result = 1*Math.Pow(10,9);
                    break;
                case 'K' :
                    result = 1*Math.Pow(10,3);
                    break;
                case 'M' :
                    result = 1*Math.Pow(10,6);
                    break;
                case 'T' :
                    result = 1*Math.Pow(10,12);
                    break;
                case 'f' :
                    result = 1*Math.Pow(10,-15);
                    break;
                case 'p' :
                    result = 1*Math.Pow(10,-12);
                    break;
                case 'n' :
                    result = 1*Math.Pow(10,-9);
                    break;
                case 'u' :
                    result = 1*Math.Pow(10,-6);
                    break;
                case 'm' :
                    result = 0.001;
                    break;
                default :
                    result = 1;
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Parses the max box with the current culture and scales it by the selected unit. A
        /// non-numeric or empty box throws FormatException, which saveBtn_Click catches.
        /// </summary>
        private double getMaxValue(){
            string maxUnit = maxUnitCBox.SelectedItem.ToString();
            double value = Double.Parse(maxTxtBox.Text);
            return value*convertUnitTxtToExponent(maxUnit);
        }
        
        private double getMinValue(){
            string minUnit = minUnitCBox.SelectedItem.ToString();
            double value = Double.Parse(minTxtBox.Text);
            return value*convertUnitTxtToExponent(minUnit);
        }
        
        private void saveBtn_Click(object sender, EventArgs e)
        {
            INIFiles ini = new INIFiles();
            
            double maxvalue;
            double minvalue;
            // Both values are parsed before any write, so a bad entry in either box leaves the
            // stored settings untouched.
            try{
                maxvalue = getMaxValue();
                minvalue = getMinValue();
            }catch(FormatException){
                MessageBox.Show("최대값과 최소값에 숫자를 입력하세요.");
                return;
            }
            
            // Equal limits are rejected as well: max 1 and min 1 shows the message and keeps the
            // form open.
            if( maxvalue <= minvalue){
                MessageBox.Show("최대값이 최소값 보다 작습니다.다시입력하세요.");
            }else{
                // The stored values are already multiplied by the unit factor and written with the
                // current culture's ToString. The constructor therefore later shows e.g. 0.001
                // rather than a typed 1 with unit m.
                ini.Write("Inspect", "maxValue", maxvalue.ToString());
                ini.Write("Inspect", "minValue", minvalue.ToString()); 
                MessageBox.Show("저장완료.");
                this.Close();
            }
        }
    }
}
