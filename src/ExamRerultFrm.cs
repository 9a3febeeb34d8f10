/*
 * Scores the exam by comparing Common.TestAnswer with Common.UserAnswer, keeps the totals in
 * Common.Zongfen and Common.Defen, and shows them with the row count of the given table.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelvaRix
{
    /// <summary>
    /// 考试结果界面
    /// </summary>
    public class ExamRerultFrm : BaseFrm
    {
        private Label lblScore;
        private Label lblTotal;
        private Label lblCount;

        public ExamRerultFrm(DataTable examDt)
        {
            InitializeComponent();
            // A question scores only when every one of its answer slots is right.
            Common.Zongfen = 0;
            Common.Defen = 0;
            foreach (TiMuInfo test in Common.TestAnswer)
            {
                Common.Zongfen += test.Score;
                // UserAnswer needs an entry for every ResID in TestAnswer, since Find gives null
                // otherwise. SequenceEqual compares in order, so answers A,B against B,A score
                // nothing.
                TiMuInfo user = Common.UserAnswer.Find(o => o.ResID == test.ResID);
                if (user.Answers.SequenceEqual(test.Answers))
                {
                    Common.Defen += test.Score;
                }
            }
            this.lblScore.Text = "得分：" + Common.Defen;
            this.lblTotal.Text = "总分：" + Common.Zongfen;
            this.lblCount.Text = "题数：" + examDt.Rows.Count;
        }

        private void InitializeComponent()
        {
            this.lblScore = new Label();
            this.lblTotal = new Label();
            this.lblCount = new Label();
            this.SuspendLayout();
            // 
            // lblScore
            // 
            this.lblScore.AutoSize = true;
            this.lblScore.Font = new Font(Strings.StringTable.Get(18), 15.75F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblScore.Location = new Point(60, 40);
            this.lblScore.Name = "lblScore";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font(Strings.StringTable.Get(18), 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblTotal.Location = new Point(60, 90);
            this.lblTotal.Name = "lblTotal";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new Font(Strings.StringTable.Get(18), 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblCount.Location = new Point(60, 125);
            this.lblCount.Name = "lblCount";
            // 
            // ExamRerultFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(360, 180);
            this.Controls.Add(this.lblScore);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblCount);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ExamRerultFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "考试结果";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
