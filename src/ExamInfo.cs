/*
 * Shows the examinee's number and the exam length looked up by that number; the start button sets
 * the countdown, closes this screen without ending the program and opens ChoiceFrm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelvaRix
{
    /// <summary>
    /// 考试信息界面
    /// </summary>
    public class ExamInfo : BaseFrm
    {
        private Label lblNumber;
        private Label lblTime;
        private Button btnStart;
        private SystemHelpLibrary.Model.JFT_Exam exam;

        public ExamInfo()
        {
            InitializeComponent();
            // Common.ExamNumber must already hold a number that has an exam, because
            // GetModelByNumber gives null otherwise and the Time read below needs the model.
            this.exam = new SystemHelpLibrary.BLL.JFT_Exam().GetModelByNumber(Common.ExamNumber);
            this.lblNumber.Text = "准考证号：" + Common.ExamNumber;
            this.lblTime.Text = "考试时间：" + this.exam.Time + " 分钟";
        }

        /// <summary>
        /// 开始考试按钮点击事件
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The exam time is stored in minutes and the countdown works in seconds.
            Common.TestTimeleft = this.exam.Time * 60;
            // Set before Close() so that BaseFrm.OnFormClosed sees Close and does not call
            // Application.Exit.
            this.isCloseFrm = StateOfFormClose.Close;
            this.Close();
            new ChoiceFrm().Show(); // 跳转到考试界面
        }

        private void InitializeComponent()
        {
            this.lblNumber = new Label();
            this.lblTime = new Label();
            this.btnStart = new Button();
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.BackColor = Color.Transparent;
            this.lblNumber.Font = new Font(Strings.StringTable.Get(18), 15.75F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblNumber.Location = new Point(180, 160);
            this.lblNumber.Name = "lblNumber";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.BackColor = Color.Transparent;
            this.lblTime.Font = new Font(Strings.StringTable.Get(18), 15.75F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblTime.Location = new Point(180, 220);
            this.lblTime.Name = "lblTime";
            // 
            // btnStart
            // 
            this.btnStart.Font = new Font(Strings.StringTable.Get(18), 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.btnStart.Location = new Point(297, 400);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(140, 47);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "开始考试";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // ExamInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.BackgroundImage = BelvaRix.Properties.Resources.ExamInfo;
            this.ClientSize = new Size(735, 535);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ExamInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "考试信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
