/*
 * Checks each screen before the exam by showing real forms, calling their private click handlers
 * and then looking at Common and at the open forms. Common.ExamNumber and Common.TestTimeleft are
 * static and shared between tests, so each test sets the values it depends on before it builds a
 * form.
 */
using System.Windows.Forms;
using Xunit;

namespace BelvaRix.Tests
{
    /// <summary>The screens before the exam: login, examinee info and exam info.</summary>
    public class ScreenTests : Ui
    {
        [Fact]
        public void Closing_KaoShengInfo_ends_the_program_while_Return_goes_on_to_the_login()
        {
            // Ending the program closes every open window, this other one too.
            Form other = new Form();
            // Showing this unrelated form puts it in Application.OpenForms, so the later
            // assertions can tell whether a handler closed only its own screen or every window.
            other.Show();
            Common.ExamNumber = SampleExam;
            KaoShengInfo info = new KaoShengInfo();
            info.Show();
            Click(info, "returnBtn_Click");
            // Return leaves other windows alone and leaves exactly one LoginFrm open.
            Assert.False(other.IsDisposed);
            Assert.Single(Open<LoginFrm>());

            info = new KaoShengInfo();
            info.Show();
            // A second KaoShengInfo is needed because the first one was disposed by Return.
            Click(info, "btnClose_Click");
            Assert.True(other.IsDisposed);
            // Open<Form> matches every form type, so an empty result means no window at all is
            // left.
            Assert.Empty(Open<Form>());
        }

        [Theory]
        [InlineData("")]
        [InlineData("999")]
        public void Login_with_an_empty_or_unknown_number_stays(string number)
        {
            LoginFrm login = new LoginFrm(false);
            login.Show();
            Field<TextBox>(login, "txtNumber").Text = number;
            Click(login, "btnLogin_Click");
            Assert.True(login.Visible);
            // Staying on the screen must come with a non-empty lblMessage.
            Assert.NotEqual("", Field<Label>(login, "lblMessage").Text);
            Assert.Empty(Open<KaoShengInfo>());
        }

        [Fact]
        public void Login_with_the_sample_exam_opens_KaoShengInfo()
        {
            Common.ExamNumber = null;
            LoginFrm login = new LoginFrm(false);
            login.Show();
            Field<TextBox>(login, "txtNumber").Text = SampleExam;
            Click(login, "btnLogin_Click");
            Assert.Equal(SampleExam, Common.ExamNumber);
            Assert.True(login.IsDisposed);
            Assert.Single(Open<KaoShengInfo>());
        }

        [Fact]
        public void KaoShengInfo_fills_the_working_area_and_opens_ExamInfo_or_the_login()
        {
            Common.ExamNumber = SampleExam;
            KaoShengInfo info = new KaoShengInfo();
            info.Show();
            // The screen is sized to SystemInformation.WorkingArea rather than to the whole
            // screen.
            Assert.Equal(SystemInformation.WorkingArea.Size, info.Size);
            Click(info, "enterBtn_Click");
            Assert.True(info.IsDisposed);
            Assert.Single(Open<ExamInfo>());

            info = new KaoShengInfo();
            info.Show();
            Click(info, "returnBtn_Click");
            LoginFrm login = Assert.Single(Open<LoginFrm>());
            // The LoginFrm that Return opens is prefilled from Common.ExamNumber.
            Assert.Equal(SampleExam, Field<TextBox>(login, "txtNumber").Text);
        }

        [Fact]
        public void ExamInfo_shows_the_exam_and_starts_it_with_its_time()
        {
            Common.ExamNumber = SampleExam;
            // Zeroing the time first proves that btnStart_Click sets it.
            Common.TestTimeleft = 0;
            ExamInfo exam = new ExamInfo();
            exam.Show();
            Assert.Contains("90", Field<Label>(exam, "lblTime").Text);
            Click(exam, "btnStart_Click");
            // The 90 shown on lblTime is multiplied by 60, so TestTimeleft becomes 5400.
            Assert.Equal(90 * 60, Common.TestTimeleft);
            Assert.Single(Open<ChoiceFrm>());
        }
    }
}
