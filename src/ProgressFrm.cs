/*
 * Counts the answer slots across Common.UserAnswer and how many are answered, then shows the
 * ratio. Mode 1 asks for confirmation before submitting; any other mode hides Cancel and leaves
 * one close button. The buttons return OK or Cancel as the DialogResult when the form is shown as
 * a dialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelvaRix
{
    /// <summary>
    /// 答题进度：mode 0 shows the progress, mode 1 asks for confirmation before submitting
    /// (OK submits, Cancel keeps the exam running).
    /// </summary>
    public class ProgressFrm : Form
    {
        private ProgressLabel progressLabel;
        private Button btnOK;
        private Button btnCancel;

        public ProgressFrm(int mode)
        {
            InitializeComponent();
            int total = 0;
            int answered = 0;
            foreach (TiMuInfo info in Common.UserAnswer)
            {
                // Each slot counts once, so a question with three slots, two of them answered,
                // adds 3 to total and 2 to answered.
                foreach (bool isAnswered in info.isAnswered)
                {
                    total++;
                    if (isAnswered)
                    {
                        answered++;
                    }
                }
            }
            this.progressLabel.SetText = "已答 " + answered + " / " + total;
            if (mode == 1)
            {
                this.Text = "确认交卷";
            }
            else
            {
                this.btnCancel.Visible = false;
                this.btnOK.Text = "关闭";
            }
        }

        private void InitializeComponent()
        {
            this.progressLabel = new ProgressLabel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // progressLabel
            // 
            this.progressLabel.Location = new Point(10, 10);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new Size(420, 72);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(230, 95);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(330, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            // 
            // ProgressFrm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(440, 140);
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressFrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "答题进度";
            this.ResumeLayout(false);
        }
    }
}
