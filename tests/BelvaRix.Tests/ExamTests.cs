/*
 * Drives the exam screens through their forms and the static state in Common. Each test sets
 * fields of Common, builds a form, then reads back what the form wrote into Common or into its
 * controls. Dialogs are answered from code, either by a Shown handler or by a polling timer, so
 * ShowDialog returns without a user.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace BelvaRix.Tests
{
    /// <summary>The exam screen's entries, its countdown and its dialogs.</summary>
    public class ExamTests : Ui
    {
        /// <summary>
        /// The question gets as many slots as answers are given, copied in order: Question("3", 6,
        /// "x", "y") has two slots holding x and y.
        /// </summary>
        private static TiMuInfo Question(string resId, double score, params string[] answers)
        {
            TiMuInfo question = new TiMuInfo(answers.Length) { ResID = resId, Score = score };
            answers.CopyTo(question.Answers, 0);
            return question;
        }

        [Theory]
        [InlineData("C1|3", 3, "C1")]
        [InlineData("C1|x", -1, "C1|x")]
        public void The_practice_entry_reads_the_terminal_from_the_sign_and_the_time_from_the_exam(string sign, int terminal, string course)
        {
            // Both are reset first, so the values asserted below can only come from the form's
            // constructor.
            Common.iTerminal = 0;
            Common.TestTimeleft = 0;
            using (new ChoiceFrm(SampleExam, sign, true, "", null))
            {
                // "C1|3" gives terminal 3 and course C1, while "C1|x" gives -1 and keeps the whole
                // sign, "C1|x", as the course.
                Assert.Equal(terminal, Common.iTerminal);
                Assert.Equal(course, Common.CurrentCourse.Sign);
                // The expected time is 90 * 60 = 5400, taken from SampleExam and not from the
                // sign.
                Assert.Equal(90 * 60, Common.TestTimeleft);
                Assert.True(Common.Practice);
            }
        }

        [Theory]
        [InlineData("btnOK", DialogResult.OK)]
        [InlineData("btnCancel", DialogResult.Cancel)]
        public void The_confirmation_tells_the_answered_slots_and_returns_the_choice(string button, DialogResult result)
        {
            TiMuInfo answered = new TiMuInfo(1);
            answered.isAnswered[0] = true;
            // One slot of three is answered: the first question has one slot, which is marked, and
            // the second has two, which are not, so the label reads 1 / 3.
            Common.UserAnswer = new List<TiMuInfo> { answered, new TiMuInfo(2) };
            ProgressFrm confirm = new ProgressFrm(1);
            Assert.Contains("1 / 3", Field<ProgressLabel>(confirm, "progressLabel").SetText);
            // Clicking from Shown lets ShowDialog return the button's result instead of waiting
            // for a user.
            confirm.Shown += delegate { Field<Button>(confirm, button).PerformClick(); };
            Assert.Equal(result, confirm.ShowDialog());
        }

        [Fact]
        public void The_result_scores_a_question_only_when_every_answer_slot_is_right()
        {
            // Zongfen is 2 + 2 + 6 = 10. Only question 1 matches in every slot. Question 2 has C
            // for B, and question 3 has z for y in its second slot though its first slot is right,
            // so Defen is 2, with none of the 6.
            Common.TestAnswer = new List<TiMuInfo> { Question("1", 2, "A"), Question("2", 2, "B"), Question("3", 6, "x", "y") };
            Common.UserAnswer = new List<TiMuInfo> { Question("1", 0, "A"), Question("2", 0, "C"), Question("3", 0, "x", "z") };
            DataTable exam = new DataTable();
            exam.Columns.Add();
            exam.Rows.Add();
            exam.Rows.Add();
            exam.Rows.Add();
            ExamRerultFrm result = new ExamRerultFrm(exam);
            Assert.Equal(10, Common.Zongfen);
            Assert.Equal(2, Common.Defen);
            Assert.Contains("3", Field<Label>(result, "lblCount").Text);
        }

        [Fact]
        public void At_zero_the_countdown_asks_to_submit_and_shows_the_result()
        {
            ChoiceFrm exam = new ChoiceFrm();
            exam.ExamDt = new DataTable();
            Common.TestAnswer.Add(Question("1", 2, "A"));
            Common.UserAnswer.Add(Question("1", 0, "A"));
            // Zongfen starts at 0, so the 2 asserted after the tick can only come from the result
            // screen scoring this one question.
            Common.Zongfen = 0;
            // With 1 left, a single tick brings the countdown to 0.
            Common.TestTimeleft = 1;
            // Confirms the submit dialog once it is open.
            Timer confirm = new Timer { Interval = 200 };
            // A Forms timer ticks on the UI thread's message loop, which keeps running while the
            // dialog is modal inside Timer_Tick. The timer is stopped before the click, so the
            // dialog is confirmed only once.
            confirm.Tick += delegate
            {
                foreach (ProgressFrm dialog in Open<ProgressFrm>())
                {
                    confirm.Stop();
                    Field<Button>(dialog, "btnOK").PerformClick();
                }
            };
            confirm.Start();
            Click(exam, "Timer_Tick");
            Assert.Equal(0, Common.TestTimeleft);
            Assert.False(Field<Timer>(exam, "countdownTimer").Enabled);
            // The result screen has scored this sitting.
            Assert.Equal(2, Common.Zongfen);
            Assert.Equal(2, Common.Defen);
        }
    }
}
