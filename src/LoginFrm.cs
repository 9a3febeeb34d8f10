/*
 * Takes an examinee number and turns away an empty one or one without an exam. Otherwise it stores
 * the number in Common.ExamNumber, closes without ending the program and opens KaoShengInfo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelvaRix
{
    /// <summary>
    /// 登录界面
    /// </summary>
    public class LoginFrm : BaseFrm
    {
        private Label lblNumber;
        private TextBox txtNumber;
        private Button btnLogin;
        private Label lblMessage;

        /// <summary>
        /// isReturn is true when the examinee came back from KaoShengInfo; the box then shows the
        /// number entered before.
        /// </summary>
        public LoginFrm(bool isReturn)
        {
            InitializeComponent();
            if (isReturn)
            {
                this.txtNumber.Text = Common.ExamNumber;
            }
        }

        /// <summary>
        /// 登录按钮点击事件
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string number = this.txtNumber.Text;
            // Only null or empty text stops here; a number made of spaces goes on to the lookup.
            if (string.IsNullOrEmpty(number))
            {
                this.lblMessage.Text = "请输入准考证号";
                return;
            }
            // The lookup gives null when no exam has this number, so Common.ExamNumber changes
            // only after both checks pass.
            if (new SystemHelpLibrary.BLL.JFT_Exam().GetModelByNumber(number) == null)
            {
                this.lblMessage.Text = "准考证号不存在";
                return;
            }
            Common.ExamNumber = number;
            // Set before Close() so that BaseFrm.OnFormClosed does not call Application.Exit.
            this.isCloseFrm = StateOfFormClose.Close;
            this.Close();
            new KaoShengInfo().Show(); // 跳转到考生信息界面
        }

        private void InitializeComponent()
        {
            this.lblNumber = new Label();
            this.txtNumber = new TextBox();
            this.btnLogin = new Button();
            this.lblMessage = new Label();
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new Font(Strings.StringTable.Get(18), 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblNumber.Location = new Point(40, 48);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Text = "准考证号：";
            // 
            // txtNumber
            // 
            this.txtNumber.Font = new Font(Strings.StringTable.Get(18), 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtNumber.Location = new Point(140, 45);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new Size(220, 26);
            this.txtNumber.TabIndex = 0;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new Point(140, 90);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(100, 30);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(140, 135);
            this.lblMessage.Name = "lblMessage";
            // 
            // LoginFrm
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(420, 180);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "LoginFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "考生登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
