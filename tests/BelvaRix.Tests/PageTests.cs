/*
 * Checks the page builder CreatePage by comparing its output with strings built from the same
 * string-table entries, together with the exam page form and the BtnCard and ProgressLabel
 * controls. Rows come from Row, which can leave out the hint column. Between cuts out the text
 * between two parts of the output. The form and control tests reach private fields through Field
 * and private handlers through Click, or through reflection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelvaRix.Tests
{
    /// <summary>
    /// The page builder, the practice page and the two controls. The page templates are hidden
    /// entries, so the inputs are built from the same entries where the code splits or compares.
    /// </summary>
    public class PageTests : Ui
    {
        /// <summary>
        /// Blank is the marker that the blank-filling builders split content at: "alpha" + Blank +
        /// "beta" has two parts.
        /// </summary>
        private static readonly string Blank = T(6294);
        /// <summary>
        /// Empty answers and three image names, passed alike to every builder call below.
        /// </summary>
        private static readonly string[] Answers = { "", "", "" };
        private static readonly string[] Images = { "a.BMP", "b.BMP", "c.BMP" };

        /// <summary>
        /// Expected strings are assembled from these entries, so the tests follow the table rather
        /// than fixed text.
        /// </summary>
        private static string T(int n)
        {
            return Strings.StringTable.Get(n);
        }

        /// <summary>A question row: type, content, hint, analysis, id and options.</summary>
        private static DataRow Row(string type, string content, string analysis = "", string options = "", bool withHint = true)
        {
            // Without the hint, entry 1494's column is left out and the row gets five values
            // instead of six, so each remaining value still lands in its own column. The id is
            // always "77".
            DataTable table = new DataTable();
            foreach (int column in new[] { 1456, 6388, 1494, 4028, 1918, 7682 })
            {
                if (withHint || column != 1494)
                {
                    table.Columns.Add(T(column));
                }
            }
            return withHint ? table.Rows.Add(type, content, "", analysis, "77", options) : table.Rows.Add(type, content, analysis, "77", options);
        }

        private static string Between(string text, string from, string to)
        {
            // Returns the text after the first from and up to the next to. Between("xalphaYbeta",
            // "alpha", "beta") gives "Y"; if to is missing, the Substring length goes negative and
            // throws.
            int start = text.IndexOf(from, StringComparison.Ordinal) + from.Length;
            return text.Substring(start, text.IndexOf(to, start, StringComparison.Ordinal) - start);
        }

        [Fact]
        public void CreateBody_builds_the_part_of_its_type()
        {
            CreatePage page = new CreatePage();
            DataRow choice = Row(T(6362), "alpha", options: "red");
            DataRow blank = Row(T(6368), "alpha" + Blank + "beta");
            DataRow text = Row(T(6378), "alpha");
            Assert.Equal(page.CreateChoice(choice, 1, Answers, Images), page.CreateBody(choice, 1, Answers, Images));
            Assert.Equal(page.CreateBlank(blank, 1, Answers, Images), page.CreateBody(blank, 1, Answers, Images));
            Assert.Equal(page.CreateTextAear(text, 1, Answers, Images), page.CreateBody(text, 1, Answers, Images));
            // The three builders must give different output, or the Equal checks above would not
            // tell which one CreateBody chose.
            Assert.NotEqual(page.CreateBody(choice, 1, Answers, Images), page.CreateBody(blank, 1, Answers, Images));
            // The type "0" matches none of the three, and CreateBody gives "".
            Assert.Equal("", page.CreateBody(Row("0", "alpha"), 1, Answers, Images));
        }

        [Theory]
        [InlineData(6362)]
        [InlineData(6368)]
        [InlineData(6378)]
        public void A_row_that_lacks_a_column_gives_nothing(int type)
        {
            // Each of the three types gives "" when the hint column is missing.
            Assert.Equal("", new CreatePage().CreateBody(Row(T(type), "alpha", withHint: false), 1, Answers, Images));
        }

        [Fact]
        public void CreateBlank_numbers_the_blanks_between_the_parts_from_No()
        {
            CreatePage page = new CreatePage();
            // With No set to 3, the two markers become blanks 3 and 4, each placed between the
            // parts around it.
            string html = page.CreateBlank(Row(T(6368), "alpha" + Blank + "beta" + Blank + "gamma"), 3, Answers, Images);
            Assert.Contains(T(6662) + "3" + T(7192), Between(html, "alpha", "beta"));
            Assert.Contains(T(6662) + "4" + T(7192), Between(html, "beta", "gamma"));
            // The last part is followed directly by T(4012), with no blank after it.
            Assert.Contains("gamma" + T(4012), html);
            // A marker at the very start or end makes no blank.
            html = page.CreateBlank(Row(T(6368), Blank + "alpha" + Blank), 3, Answers, Images);
            Assert.StartsWith(T(6834) + "alpha" + T(4012), html);
        }

        [Fact]
        public void CreateIsSubmit_numbers_blanks_from_number_and_letters_options_from_A()
        {
            CreatePage page = new CreatePage();
            // Number 5 makes the two blanks 5 and 6. The options, split at T(6252), get the
            // letters A and B. Content and options each come out as one line opened by T(6318) and
            // closed by T(4012).
            string html = page.CreateIsSubmit(5, 1, "alpha" + Blank + "beta" + Blank + "gamma", "red" + T(6252) + "green");
            Assert.Equal(
                T(6318) + "alpha" + T(6312) + "5" + T(3830) + "beta" + T(6312) + "6" + T(3830) + "gamma" + T(4012)
                + T(6318) + T(6264) + "A" + T(6286) + "red" + T(6274) + T(6264) + "B" + T(6286) + "green" + T(6274) + T(4012),
                html);
            // With one part and no options argument, the text is T(6318), T(6264), the part,
            // T(6274) and T(4012): no letter and no separate content line.
            Assert.Equal(T(6318) + T(6264) + "only" + T(6274) + T(4012), page.CreateIsSubmit(1, 1, "only"));
        }

        [Fact]
        public void SplitChoice_marks_the_options_whose_letter_is_in_the_answer()
        {
            CreatePage page = new CreatePage();
            string options = "red" + T(6252) + "green" + T(6252) + "blue";
            // marked carries T(7812) between the pieces that plain has alone.
            string marked = T(7700) + T(7812) + T(7850);
            string plain = T(7700) + T(7850);
            // Answer "AC" marks the first and third options, red and blue, and leaves green plain.
            // A blank-type row gives "" even with options.
            Assert.Equal(marked + plain + marked, page.SplitChoice(Row(T(6362), "alpha", options: options), new[] { "AC" }));
            Assert.Equal("", page.SplitChoice(Row(T(6368), "alpha", options: options), new[] { "AC" }));
        }

        [Fact]
        public void Server_image_links_point_to_the_local_folder()
        {
            // Both the server path and the local path contain the course sign, so it is fixed
            // here.
            Common.CurrentCourse.Sign = "C1";
            string remote = T(6402) + ServerInfo.IP + T(6420) + "C1" + T(6448);
            string local = AppDomain.CurrentDomain.BaseDirectory + T(1722) + "C1" + T(1736);
            // The server link sits in the analysis column, the third argument of Row.
            string html = new CreatePage().CreateChoice(Row(T(6362), "alpha", "see " + remote + "pic.png", "red"), 1, Answers, Images);
            Assert.Contains("see " + local + "pic.png", html);
            Assert.DoesNotContain(remote, html);
        }

        [Fact]
        public void ExamPageForm_writes_the_page_on_load_and_again_on_start_and_submit()
        {
            CreatePage builder = new CreatePage();
            // The expected page is the start template with the style in {0} and nothing in {1}.
            string page = builder.startTag.ToString().Replace("{0}", builder.styleCss).Replace("{1}", "");
            ExamPageForm form = new ExamPageForm();
            form.Show();
            // DoEvents lets the form's load and the browser's load events run before DocumentText
            // is read.
            Application.DoEvents();
            WebBrowser browser = Field<WebBrowser>(form, "webViewer");
            Assert.Equal(page, browser.DocumentText);
            foreach (string button in new[] { "startBtn_Click", "submitBtn_Click" })
            {
                // Loading about:blank empties the page first, so a matching page afterwards can
                // only have been written by the clicked handler.
                browser.Navigate("about:blank");
                Application.DoEvents();
                Assert.Equal("", browser.DocumentText);
                Click(form, button);
                Application.DoEvents();
                Assert.Equal(page, browser.DocumentText);
            }
        }

        [Fact]
        public void A_click_on_a_card_raises_btnClick_with_the_card()
        {
            BtnCard card = new BtnCard();
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            Label label = Field<Label>(card, "lblTB");
            // This first click comes with no handler attached and must not throw; OnClick is
            // protected, hence the reflection.
            onClick.Invoke(label, new object[] { EventArgs.Empty });
            object sender = null;
            card.btnClick += (s, e) => sender = s;
            onClick.Invoke(label, new object[] { EventArgs.Empty });
            // A click on the inner label reaches btnClick with the card itself, not the label, as
            // sender.
            Assert.Same(card, sender);
        }

        [Fact]
        public void ProgressLabel_puts_added_labels_in_the_lower_strip_and_replaces_the_banner()
        {
            ProgressLabel progress = new ProgressLabel();
            Label added = new Label();
            progress.AddLabel(added);
            // The added label's parent is panel1 and not the ProgressLabel itself.
            Assert.Same(Field<Panel>(progress, "panel1"), added.Parent);
            progress.SetText = "alpha";
            Assert.Equal("alpha", Field<Label>(progress, "label1").Text);
            Bitmap icon = new Bitmap(4, 4);
            progress.SetImage = icon;
            // SetImage hands the same Bitmap instance to pictureBox1, not a copy.
            Assert.Same(icon, Field<PictureBox>(progress, "pictureBox1").Image);
        }
    }
}
