/*
 * Wait window for a database export: a fixed-size form without a control box, showing a bold red
 * label over a stretched background image and opening centered on screen.
 */
using System.Drawing;

namespace QUADATOR
{
    public class ExportingSplash : System.Windows.Forms.Form
    {

        private System.Windows.Forms.Label waitinglabel;
        private System.ComponentModel.IContainer components = null;

        public ExportingSplash()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this text replaces the shorter text the designer
            // set.
            this.waitinglabel.Text = "Exporting DB. Please, Waiting......";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }
        
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only
            // base.Dispose releases the label.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을
        /// 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.waitinglabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // waitinglabel
            // 
            this.waitinglabel.AutoSize = true;
            this.waitinglabel.BackColor = System.Drawing.Color.Transparent;
            this.waitinglabel.Font = new System.Drawing.Font("굴림", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
            ((byte)(129)));
            this.waitinglabel.ForeColor = System.Drawing.Color.Red;
            this.waitinglabel.Location = new System.Drawing.Point(67, 22);
            this.waitinglabel.Name = "waitinglabel";
            this.waitinglabel.Size = new System.Drawing.Size(161, 14);
            this.waitinglabel.TabIndex = 4;
            this.waitinglabel.Text = "Please, Waiting......";
            // 
            // ExportingSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::QUADATOR.Properties.Resources.Microsoft_Excel_2013_logo_svg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(300, 239);
            this.ControlBox = false;
            this.Controls.Add(this.waitinglabel);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(316, 255);
            this.MinimumSize = new System.Drawing.Size(316, 255);
            this.Name = "ExportingSplash";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
