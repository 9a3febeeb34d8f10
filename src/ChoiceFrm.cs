/*
 * Runs a timed test in three question types, with type ids 1 (choice), 361 (fill-in) and 362
 * (judge). Each question is shown as an HTML page in a WebBrowser, and a panel of numbered cards
 * lets the user move between questions. Load builds Common.UserAnswer (the user's answers and
 * marks) and Common.TestAnswer (the key and score) at matching indices, one entry per question
 * row. ShowProblemType lays out the cards for one type, SelectCard repaints them and the
 * previous/next buttons, and ShowProblem writes the page. Handlers on the page's elements write
 * answers and marks back into UserAnswer. currentOrder is shared by all of these and must hold the
 * first card number of the question being shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BelvaRix
{
    public partial class ChoiceFrm : BaseFrm
    {
        /// <summary>
        /// Supplies the page template, its CSS and the question body that ShowProblem joins into
        /// one HTML string.
        /// </summary>
        private CreatePage pageBuilder;
        private string pageHtml;
        /// <summary>
        /// Card number of the question on screen. For a fill-in question it is the number of the
        /// question's first slot, and handlers add a slot index to it to reach that slot's card.
        /// </summary>
        private int currentOrder;
        /// <summary>
        /// Session caches for SaveRecord and SaveMemory, keyed by ResId, so each question's stored
        /// row is fetched into the cache only once.
        /// </summary>
        private List<SystemHelpLibrary.Model.JFT_Record> records;
        private List<SystemHelpLibrary.Model.JFT_Memory> memories;
        /// <summary>
        /// Ticks once a second (Interval is set in the constructors) and counts Common.TestTimeleft
        /// down.
        /// </summary>
        private Timer countdownTimer;
        /// <summary>
        /// Rows of the test loaded in ChoiceFrm_Load. The same table is passed to the result form
        /// on submit.
        /// </summary>
        public DataTable ExamDt;
        /// <summary>
        /// One of 1, 361 or 362. It picks the card numbering, the previous/next rules and the order
        /// field that TypeLabel_Click saves into.
        /// </summary>
        private int currentProblemType;
        /// <summary>
        /// Together with blankOrder and judgeOrder, this remembers where the user was in each type.
        /// TypeLabel_Click stores currentOrder here when leaving a type, and ShowProblemType reads
        /// it back when returning.
        /// </summary>
        private int choiceOrder;
        private int blankOrder;
        private int judgeOrder;
        /// <summary>
        /// Number of the first judge card. It is fixed once Load has run, while judgeOrder moves
        /// with the user.
        /// </summary>
        private int judgeStartOrder;
        private string paras;
        /// <summary>
        /// Sets up the form in test mode: the countdown uses Timer_Tick, practice mode is off and
        /// both answer lists start empty. Common.TestTimeleft is not set here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChoiceFrm()
        {
            this.pageBuilder = new CreatePage();
            this.pageHtml = string.Empty;
            this.currentOrder = 1;
            this.records = new List<SystemHelpLibrary.Model.JFT_Record>();
            this.memories = new List<SystemHelpLibrary.Model.JFT_Memory>();
            this.countdownTimer = new Timer();
            this.currentProblemType = 1;
            this.choiceOrder = 1;
            // Fill-in cards are numbered from 31, and ShowProblemType hard-codes the same start
            // (firstOrder). Both must change together, and judgeOrder is derived from this value in
            // ChoiceFrm_Load.
            this.blankOrder = 31;
            this.judgeOrder = 1;
            this.paras = "";

            this.InitializeComponent();
            this.countdownTimer.Interval = 1000;
            this.countdownTimer.Tick += new EventHandler(this.Timer_Tick);
            // With practice mode off, the practice panel (answer toggle, note and analysis
            // buttons) is hidden. The check below reads the value just assigned.
            Common.Practice = false;
            isCloseFrm = StateOfFormClose.None;
            if (!Common.Practice)
            {
                this.practicePanel.Visible = false;
            }
            // Load appends one entry per question to each list, so they must be empty before Load
            // runs.
            Common.UserAnswer = new List<TiMuInfo>();
            Common.TestAnswer = new List<TiMuInfo>();
        }
        /// <summary>
        /// Sets up the form in practice mode for the test with number ExamNumber. It reads the time
        /// limit and problem types from the data layer, and the countdown uses PracticeTimer_Tick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChoiceFrm(string ExamNumber, string Sign, bool IsActived, string Paras, Form MainFrm)
        {
            this.pageBuilder = new CreatePage();
            this.pageHtml = string.Empty;
            this.currentOrder = 1;
            this.records = new List<SystemHelpLibrary.Model.JFT_Record>();
            this.memories = new List<SystemHelpLibrary.Model.JFT_Memory>();
            this.countdownTimer = new Timer();
            this.currentProblemType = 1;
            this.choiceOrder = 1;
            this.blankOrder = 31;
            this.judgeOrder = 1;
            this.paras = "";
            this.InitializeComponent();
            this.countdownTimer.Interval = 1000;
            this.countdownTimer.Tick += new EventHandler(this.PracticeTimer_Tick);
            Common.CurrentCourse.Sign = Sign;
            try
            {
                // A Sign such as "ABC|2" is split so that the course sign becomes "ABC" and
                // iTerminal becomes 2. A Sign with one part is kept whole, and iTerminal keeps its
                // earlier value.
                string[] strArray = Sign.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (strArray.Length > 1)
                {
                    Common.iTerminal = int.Parse(strArray[1]);
                    Common.CurrentCourse.Sign = strArray[0];
                }
            }
            catch
            {
                // A null Sign or a second part that is not an integer ends here, and iTerminal is
                // set to -1.
                Common.iTerminal = -1;
            }
            Common.CurrentCourse.IsActive = IsActived;
            this.paras = Paras;
            Common.ExamNumber = ExamNumber;
            Common.MainFrm = MainFrm;
            // Practice mode stays on, so the practice panel stays visible and Option_Click saves
            // records.
            Common.Practice = true;
            isCloseFrm = StateOfFormClose.None;
            if (!Common.Practice)
            {
                this.practicePanel.Visible = false;
            }
            SystemHelpLibrary.Model.JFT_Exam modelByNumber = new SystemHelpLibrary.BLL.JFT_Exam().GetModelByNumber(Common.ExamNumber);
            // The test time is stored in minutes. A limit of 90 gives 5400 seconds for the tick
            // handlers to count down.
            Common.TestTimeleft = modelByNumber.Time * 60;
            Common.ProblemTypeS = new SystemHelpLibrary.BLL.JFT_ProblemType().GetModels();
            Common.UserAnswer = new List<TiMuInfo>();
            Common.TestAnswer = new List<TiMuInfo>();
        }
        /// <summary>
        /// Starts the countdown, loads the questions and answer keys, numbers the judge cards,
        /// sizes the window and opens the choice type first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChoiceFrm_Load(object Sender, EventArgs Event)
        {
            this.countdownTimer.Start();
            // The note button is shown only when iTerminal is -1, and only in practice mode.
            // Otherwise it keeps the hidden state set in the designer.
            if (Common.iTerminal == -1)
            {
                this.notePicture.Visible = Common.Practice;
            }
            // The hook is released in ChoiceFrm_FormClosed.
            JFTUtility.Hook.Instance().SetHook();
            // Loads a starting page into the browser. ShowProblemType, called at the end of Load,
            // enumerates and writes to questionBrowser.Document.
            this.questionBrowser.Navigate(Strings.StringTable.Get(1122));
            List<SystemHelpLibrary.Model.JFT_Match> list = new SystemHelpLibrary.BLL.JFT_Match().Select().FindAll(e => e.ExamNumber == Common.ExamNumber);
            string matchClause = "";
            if (list.Count > 0)
            {
                // Each match row for this test adds a clause built from its problem type id and
                // matched test number. Clauses after the first are joined with a separator, and
                // the whole list is wrapped. With no match rows, matchClause stays empty.
                matchClause = Strings.StringTable.Get(1148) + list[0].ProblemTypeId.ToString() + Strings.StringTable.Get(1184) + list[0].MatchExamNumber + Strings.StringTable.Get(1222);
                for (int i = 1; i < list.Count; i++)
                {
                    matchClause = matchClause + Strings.StringTable.Get(1230) + list[i].ProblemTypeId.ToString() + Strings.StringTable.Get(1184) + list[i].MatchExamNumber + Strings.StringTable.Get(1222);
                }
                matchClause = Strings.StringTable.Get(1274) + matchClause + Strings.StringTable.Get(1288);
            }
            this.ExamDt = new SystemHelpLibrary.BLL.JFT_Problem().GetProblem(Strings.StringTable.Get(1294) + Common.ExamNumber + Strings.StringTable.Get(1386) + matchClause + Strings.StringTable.Get(1394));
            int problemTypeId = -1;
            TiMuInfo userAnswer = null;
            TiMuInfo testAnswer = null;
            string answerText = string.Empty;
            int slotCount = 0;
            // Each row adds one UserAnswer entry and one TestAnswer entry at the same index, both
            // keyed by the row's ResID. Only the UserAnswer entry records the problem type.
            for (int j = 0; j < this.ExamDt.Rows.Count; j++)
            {
                DataRow row = this.ExamDt.Rows[j];
                problemTypeId = Convert.ToInt32(row[Strings.StringTable.Get(1456)]);
                switch (problemTypeId)
                {
                    case 1:
                        userAnswer = new TiMuInfo(1) { ResID = row[Strings.StringTable.Get(1486)].ToString(), ProblemTypeId = Convert.ToInt32(row[Strings.StringTable.Get(1456)].ToString()) };
                        testAnswer = new TiMuInfo(1) { ResID = row[Strings.StringTable.Get(1486)].ToString() };
                        // The key text has four substrings removed before it is compared with the
                        // user's choice in SaveRecord and SaveMemory.
                        answerText = row[Strings.StringTable.Get(1494)].ToString().Replace(Strings.StringTable.Get(1512), "").Replace(Strings.StringTable.Get(1518), "").Replace(Strings.StringTable.Get(1524), "").Replace(Strings.StringTable.Get(1530), "");
                        testAnswer.Answers = new string[] { answerText };
                        testAnswer.Score = Convert.ToDouble(row[Strings.StringTable.Get(1536)]);
                        break;

                    case 361:
                        answerText = row[Strings.StringTable.Get(1550)].ToString().Replace(Strings.StringTable.Get(1512), "").Replace(Strings.StringTable.Get(1518), "").Replace(Strings.StringTable.Get(1524), "").Replace(Strings.StringTable.Get(1530), "");
                        // A fill-in key is split into one string per blank. The count sizes both
                        // entries, so the user gets one input slot and one card per blank.
                        string[] slotAnswers = answerText.Split(new string[] { Strings.StringTable.Get(1578) }, StringSplitOptions.RemoveEmptyEntries);
                        userAnswer = new TiMuInfo(slotAnswers.Length) { ResID = row[Strings.StringTable.Get(1486)].ToString(), ProblemTypeId = Convert.ToInt32(row[Strings.StringTable.Get(1456)].ToString()) };
                        testAnswer = new TiMuInfo(slotAnswers.Length) { ResID = row[Strings.StringTable.Get(1486)].ToString() };
                        slotAnswers.CopyTo(testAnswer.Answers, 0);
                        testAnswer.Score = Convert.ToDouble(row[Strings.StringTable.Get(1536)]);
                        // Adds up the blanks over all fill-in questions, because each blank takes
                        // its own card number.
                        slotCount += slotAnswers.Length;
                        break;

                    case 362:
                        answerText = row[Strings.StringTable.Get(1550)].ToString().Replace(Strings.StringTable.Get(1512), "").Replace(Strings.StringTable.Get(1518), "").Replace(Strings.StringTable.Get(1524), "").Replace(Strings.StringTable.Get(1530), "");
                        // A judge question always gets one answer slot.
                        string[] judgeAnswers = answerText.Split(new string[] { Strings.StringTable.Get(1578) }, StringSplitOptions.RemoveEmptyEntries);
                        userAnswer = new TiMuInfo(1) { ResID = row[Strings.StringTable.Get(1486)].ToString(), ProblemTypeId = Convert.ToInt32(row[Strings.StringTable.Get(1456)].ToString()) };
                        testAnswer = new TiMuInfo(1) { ResID = row[Strings.StringTable.Get(1486)].ToString() };
                        judgeAnswers.CopyTo(testAnswer.Answers, 0);
                        testAnswer.Score = Convert.ToDouble(row[Strings.StringTable.Get(1536)]);
                        break;
                }
                // Because both lists grow together, the key for UserAnswer[k] is TestAnswer[k],
                // and the handlers look them up by ResID.
                Common.UserAnswer.Add(userAnswer);
                Common.TestAnswer.Add(testAnswer);
            }
            // Judge cards are numbered after the last fill-in slot, not after the last fill-in
            // question. blankOrder starts at 31 and slotCount counts every answer slot, so 5 fill-in
            // questions with 8 slots in all give judge numbers from 39.
            this.judgeOrder = this.blankOrder + slotCount;
            // Kept separately because judgeOrder is later overwritten with the user's last judge
            // position.
            this.judgeStartOrder = this.judgeOrder;
            this.FitToWorkingArea();
            this.ShowProblemType(1);
        }
        /// <summary>
        /// Fills the screen's working area and centres the header's info panel. On a
        /// 1920-pixel-wide area, the 372-pixel panel goes to x = (1920 - 372) / 2 = 774.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FitToWorkingArea()
        {
            base.Location = new Point(0, 0);
            base.Size = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);
            this.examInfoPanel.Location = new Point((base.Width - this.examInfoPanel.Width) / 2, 0);
        }
        /// <summary>
        /// Replaces the cards with those for problemType, restores that type's saved position,
        /// saves any typed answers from the page still shown, then shows the question at that
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowProblemType(int problemType)
        {
            this.cardPanel.Controls.Clear();
            this.currentProblemType = problemType;
            switch (problemType)
            {
                case 1:
                    {
                        // Cards are laid out 20 to a row, 36 pixels apart, with 45 pixels between
                        // rows. The 21st card (i = 20) starts a new row at (0, 45).
                        List<TiMuInfo> list = Common.UserAnswer.FindAll(o => o.ProblemTypeId == problemType);
                        int x = 0;
                        int y = 0;
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (((i != 0) && ((i % 20) == 0)))
                            {
                                y += 45;
                                x = 0;
                            }
                            BtnCard card = new BtnCard();
                            card.Location = new Point(x, y);
                            card.SetText = (i + 1).ToString();
                            // Tag holds the question's ResID. The name adds a suffix that
                            // SelectCard splits on '_' and reads as slot index 0.
                            card.Tag = list[i].ResID.ToString();
                            card.btnClick += new EventHandler(this.Card_Click);
                            card.IsAnswered = list[i].isAnswered[0];
                            this.cardPanel.Controls.Add(card);
                            card.Name = list[i].ResID.ToString() + Strings.StringTable.Get(1586);
                            x += 36;
                        }
                        this.currentOrder = this.choiceOrder;
                        break;
                    }
                case 361:
                    {
                        List<TiMuInfo> list2 = Common.UserAnswer.FindAll(o => o.ProblemTypeId == problemType);
                        int x = 0;
                        int y = 0;
                        int firstOrder = 31;
                        int count = 0;
                        for (int index = 0; index < list2.Count; index++)
                        {
                            // Fill-in questions get one card per blank, and count runs across all
                            // questions. With a 2-blank question followed by a 3-blank one, the
                            // cards are 31–32 and then 33–35.
                            for (int j = 0; j < list2[index].Answers.Length; j++)
                            {
                                if (((count != 0) && ((count % 20) == 0)))
                                {
                                    y += 45;
                                    x = 0;
                                }
                                BtnCard card2 = new BtnCard();
                                card2.Location = new Point(x, y);
                                card2.SetText = (firstOrder + count).ToString();
                                card2.btnClick += new EventHandler(this.Card_Click);
                                card2.Tag = list2[index].ResID.ToString();
                                // The name ends in the blank's index, which Card_Click subtracts
                                // to find the question's first card.
                                card2.Name = list2[index].ResID.ToString() + Strings.StringTable.Get(1594) + (j % list2[index].Answers.Length);
                                card2.IsAnswered = list2[index].isAnswered[j % list2[index].Answers.Length];
                                this.cardPanel.Controls.Add(card2);
                                x += 36;
                                count++;
                            }
                        }
                        this.currentOrder = this.blankOrder;
                        break;
                    }
                case 362:
                    {
                        List<TiMuInfo> list3 = Common.UserAnswer.FindAll(o => o.ProblemTypeId == problemType);
                        int x = 0;
                        int y = 0;
                        // Judge numbers start after the last fill-in blank, so they line up with
                        // the fill-in numbering.
                        int startOrder = this.judgeStartOrder;
                        for (int z = 0; z < list3.Count; z++)
                        {
                            if (((z != 0) && ((z % 20) == 0)))
                            {
                                y += 45;
                                x = 0;
                            }
                            BtnCard card3 = new BtnCard();
                            card3.Location = new Point(x, y);
                            card3.SetText = (startOrder + z).ToString();
                            card3.Tag = list3[z].ResID.ToString();
                            card3.Name = list3[z].ResID.ToString() + Strings.StringTable.Get(1586);
                            card3.IsAnswered = list3[z].isAnswered[0];
                            card3.btnClick += new EventHandler(this.Card_Click);
                            this.cardPanel.Controls.Add(card3);
                            x += 36;
                        }
                        this.currentOrder = this.judgeOrder;
                        break;
                    }
                // An unknown type leaves the panel empty and points at card 1.
                default:
                    this.currentOrder = 1;
                    break;
            }
            // The card whose text equals currentOrder is highlighted and returned. If no card has
            // that number, the result is null.
            BtnCard firstCard = this.SelectCard(this.currentOrder.ToString());
            // These inputs still belong to the page shown before the switch. Passing null makes
            // AnswerInput_LostFocus only store each value, without touching cards, which are
            // already those of the new type.
            foreach (HtmlElement element in this.questionBrowser.Document.GetElementsByTagName(Strings.StringTable.Get(1600)))
            {
                if (element.Name.Contains(Strings.StringTable.Get(1614)))
                {
                    this.AnswerInput_LostFocus(element, null);
                }
            }
            this.ShowProblem(firstCard.Tag.ToString(), firstCard.SetText);
        }
        /// <summary>
        /// Writes the page for question ResId. The state of each slot's answer mark is taken from
        /// whether the slot is answered and whether it is flagged in pos, and the page is numbered
        /// from currentOrder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowProblem(string ResId, string first)
        {
            string str = "";
            TiMuInfo info = Common.UserAnswer.Find(o => o.ResID == ResId);
            // Picks one of four styles per slot: answered or not, each with pos 0 or 1. The same
            // four styles are matched and swapped by the click and focus handlers.
            for (int i = 0; i < info.isAnswered.Length; i++)
            {
                if (info.isAnswered[i])
                {
                    info.AnswersImg[i] = (info.pos[i] == 0) ? Strings.StringTable.Get(1656) : Strings.StringTable.Get(1632);
                }
                else
                {
                    info.AnswersImg[i] = (info.pos[i] == 0) ? Strings.StringTable.Get(1694) : Strings.StringTable.Get(1670);
                }
            }
            DataTable problemById = new SystemHelpLibrary.BLL.JFT_Problem().GetProblemById(ResId);
            // The page is built from the question's full row, not from ExamDt.
            string body = this.pageBuilder.CreateBody(problemById.Rows[0], this.currentOrder, info.Answers, info.AnswersImg);
            this.pageHtml = this.pageBuilder.startTag.ToString();
            this.pageHtml = this.pageHtml.Replace(Strings.StringTable.Get(1708), this.pageBuilder.styleCss);
            // str is empty here, so the path is the application folder combined with the course
            // sign and the fixed parts.
            string newValue = AppDomain.CurrentDomain.BaseDirectory + Strings.StringTable.Get(1722) + Common.CurrentCourse.Sign + Strings.StringTable.Get(1736) + str;
            this.pageHtml = this.pageHtml.Replace(Strings.StringTable.Get(1756), body);
            this.pageHtml = this.pageHtml.Replace(Strings.StringTable.Get(1772), newValue);
            // The HTML is written straight into the current document. Element handlers are
            // attached in QuestionBrowser_DocumentCompleted.
            this.questionBrowser.Document.Write(this.pageHtml);
            this.questionBrowser.Refresh();
        }
        /// <summary>
        /// Sets the previous/next button images and cursors for card zOrder, repaints every card
        /// for its state, and returns the card numbered zOrder, or null if there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BtnCard SelectCard(string zOrder)
        {
            BtnCard previousCard = this.FindPreviousCard(zOrder);
            BtnCard nextCard = this.FindNextCard(zOrder);
            // With no earlier question in the fill-in or judge type, Previous still shows as
            // active because Previous_Click moves to the type before.
            if ((previousCard == null) && (this.currentProblemType != 1))
            {
                this.previousPicture.Image = Properties.Resources.BitmapResource03();
                this.previousPicture.Cursor = Cursors.Hand;
                this.nextPicture.Image = Properties.Resources.BitmapResource08();
                this.nextPicture.Cursor = Cursors.Hand;
            }
            else if (previousCard == null)
            {
                this.previousPicture.Image = Properties.Resources.BitmapResource26();
                this.previousPicture.Cursor = Cursors.Default;
                this.nextPicture.Image = Properties.Resources.BitmapResource08();
                this.nextPicture.Cursor = Cursors.Hand;
            }
            else if ((nextCard == null) && ((this.currentProblemType == 1) || (this.currentProblemType == 361)))
            {
                this.previousPicture.Image = Properties.Resources.BitmapResource05();
                this.previousPicture.Cursor = Cursors.Hand;
                this.nextPicture.Image = Properties.Resources.BitmapResource34();
                this.nextPicture.Cursor = Cursors.Hand;
            }
            else if ((nextCard == null) && (this.currentProblemType == 362))
            {
                this.previousPicture.Image = Properties.Resources.BitmapResource05();
                this.previousPicture.Cursor = Cursors.Hand;
                this.nextPicture.Image = Properties.Resources.BitmapResource27();
                this.nextPicture.Cursor = Cursors.Default;
            }
            else
            {
                this.previousPicture.Image = Properties.Resources.BitmapResource05();
                this.nextPicture.Image = Properties.Resources.BitmapResource08();
                this.previousPicture.Cursor = Cursors.Hand;
                this.nextPicture.Cursor = Cursors.Hand;
            }
            BtnCard card3 = null;
            TiMuInfo info = null;
            // Every control in cardPanel is cast to BtnCard. Each card's name is split on '_' to
            // find its question and slot, and the slot's pos flag picks the marked or unmarked
            // image.
            foreach (Control control in this.cardPanel.Controls)
            {
                BtnCard card4 = (BtnCard)control;
                char[] separator = new char[] { '_' };
                string[] arrIds = card4.Name.Split(separator);
                info = Common.UserAnswer.Find(o => o.ResID == arrIds[0]);
                if (card4.SetText == zOrder)
                {
                    card3 = card4;
                    if (card3.IsAnswered)
                    {
                        // Answered cards use the same images whether or not they are selected.
                        // Unanswered cards use a different unmarked image when selected.
                        card3.SetImage = (info.pos[Convert.ToInt32(arrIds[1])] == 0) ? Properties.Resources.BitmapResource25() : Properties.Resources.BitmapResource41();
                    }
                    else
                    {
                        card3.SetImage = (info.pos[Convert.ToInt32(arrIds[1])] == 0) ? Properties.Resources.BitmapResource02() : Properties.Resources.BitmapResource40();
                    }
                }
                else if (card4.IsAnswered)
                {
                    card4.SetImage = (info.pos[Convert.ToInt32(arrIds[1])] == 0) ? Properties.Resources.BitmapResource25() : Properties.Resources.BitmapResource41();
                }
                else
                {
                    card4.SetImage = (info.pos[Convert.ToInt32(arrIds[1])] == 0) ? Properties.Resources.BitmapResource42() : Properties.Resources.BitmapResource40();
                }
            }
            return card3;
        }
        /// <summary>
        /// Saves typed answers, then jumps to the question of the clicked card and shows it from
        /// that question's first card.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Card_Click(object sender, EventArgs e)
        {
            // This runs before currentOrder changes, so each input is matched to the card of the
            // page still on screen.
            foreach (HtmlElement element in this.questionBrowser.Document.GetElementsByTagName(Strings.StringTable.Get(1600)))
            {
                if (element.Name.Contains(Strings.StringTable.Get(1614)))
                {
                    this.AnswerInput_LostFocus(element, new EventArgs());
                }
            }
            BtnCard card = (BtnCard)sender;
            char[] separator = new char[] { '_' };
            string[] strArray = card.Name.Split(separator);
            this.currentOrder = Convert.ToInt32(card.SetText);
            // Takes the blank index away from the card number. Clicking card 34, the third blank
            // of a question whose cards are 32–34, gives currentOrder 32.
            this.currentOrder -= Convert.ToInt32(strArray[1]);
            BtnCard card2 = this.SelectCard(this.currentOrder.ToString());
            this.ShowProblem(card2.Tag.ToString(), card2.SetText);
        }
        /// <summary>
        /// Collapses or expands the type menu. The toggle picture moves into the header while the
        /// menu is hidden and back onto the menu when it is shown. Its Tag holds the expanded state
        /// as a bool or bool text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuToggle_Click(object sender, EventArgs e)
        {
            if (bool.Parse(this.menuTogglePicture.Tag.ToString()))
            {
                this.typeMenuPanel.Visible = false;
                this.menuTogglePicture.Parent = this.headerInnerPanel;
                this.menuTogglePicture.BringToFront();
                this.menuTogglePicture.Location = new Point(0, 51);
                this.menuTogglePicture.Tag = false;
                this.menuTogglePicture.Image = Properties.Resources.BitmapResource44();
            }
            else
            {
                this.typeMenuPanel.Visible = true;
                this.menuTogglePicture.Parent = this.typeMenuPanel;
                this.menuTogglePicture.BringToFront();
                this.menuTogglePicture.Location = new Point(172, 1);
                this.menuTogglePicture.Tag = true;
                this.menuTogglePicture.Image = Properties.Resources.BitmapResource30();
            }
        }
        /// <summary>
        /// Asks for confirmation in a progress dialog, then stops the countdown, opens the result
        /// form with ExamDt and closes this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Submit_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the form stays open. When the call comes from a tick
            // handler, the countdown has already been stopped by then.
            if (DialogResult.Cancel != new ProgressFrm(1).ShowDialog())
            {
                this.countdownTimer.Enabled = false;
                new ExamRerultFrm(this.ExamDt).Show();
                base.Close();
            }
        }
        /// <summary>
        /// isCloseFrm comes from BaseFrm. The countdown is stopped unless it is set to Close.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChoiceFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isCloseFrm != StateOfFormClose.Close)
            {
                this.countdownTimer.Enabled = false;
            }
        }
        /// <summary>
        /// Wires the loaded page's elements to the answer handlers and resets the answer toggle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QuestionBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Only completion of the document at the browser's current URL is handled. Other
            // completion events are ignored.
            if (e.Url.ToString() == this.questionBrowser.Url.ToString())
            {
                foreach (HtmlElement element in this.questionBrowser.Document.GetElementsByTagName(Strings.StringTable.Get(1600)))
                {
                    if (element.Name.Contains(Strings.StringTable.Get(1800)))
                    {
                        // Option elements store a choice answer when clicked.
                        element.Click += new HtmlElementEventHandler(this.Option_Click);
                    }
                    if (element.Name.Contains(Strings.StringTable.Get(1614)))
                    {
                        // Text inputs, and every element of the second tag, store their value when
                        // they lose focus.
                        element.LostFocus += new HtmlElementEventHandler(this.AnswerInput_LostFocus);
                    }
                }
                foreach (HtmlElement element2 in this.questionBrowser.Document.GetElementsByTagName(Strings.StringTable.Get(1814)))
                {
                    element2.LostFocus += new HtmlElementEventHandler(this.AnswerInput_LostFocus);
                }
                foreach (HtmlElement element3 in this.questionBrowser.Document.GetElementsByTagName(Strings.StringTable.Get(1834)))
                {
                    if (element3.Name.Contains(Strings.StringTable.Get(1848)))
                    {
                        // Answer-mark elements toggle the slot's flag when clicked.
                        element3.Click += new HtmlElementEventHandler(this.PositionMark_Click);
                    }
                }
                // A new page starts with the answer area treated as hidden, so the next toggle
                // shows it.
                this.answerTogglePicture.Tag = 0;
            }
        }
        /// <summary>
        /// Stores the value of one answer input into its question's slot. The element id is the
        /// ResID and slot index joined by '_'. With a non-null e, it also updates the slot's card
        /// and its mark on the page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnswerInput_LostFocus(object sender, EventArgs e)
        {
            HtmlElement element = sender as HtmlElement;
            string attribute = element.GetAttribute(Strings.StringTable.Get(1872));
            string id = element.Id;
            BtnCard card = null;
            bool isAnswered = false;
            char[] separator = new char[] { '_' };
            string[] _arrIds = id.Split(separator);
            int index = Convert.ToInt32(_arrIds[1]);
            TiMuInfo info = Common.UserAnswer.Find(o => o.ResID == _arrIds[0]);
            info.Answers[index] = attribute;
            // An empty value marks the slot unanswered again, so clearing an input undoes the
            // answer.
            isAnswered = !string.IsNullOrEmpty(attribute);
            info.isAnswered[Convert.ToInt32(_arrIds[1])] = isAnswered;
            // ShowProblemType passes null because the card panel then holds another type's cards.
            if (e != null)
            {
                // currentOrder is the question's first card, so adding the slot index reaches this
                // slot's card. With currentOrder 32 and slot 2, that is card 34.
                card = this.SelectCard((this.currentOrder + index).ToString());
                card.IsAnswered = isAnswered;
                HtmlElement mark = this.questionBrowser.Document.GetElementById(Strings.StringTable.Get(1886) + id);
                string outerHtml = mark.OuterHtml;
                // Reads the mark's current style from its outer HTML: the text after one marker up
                // to the next terminator. That text is then replaced in the Style with the style
                // for the new state.
                string markStyle = outerHtml.Substring(outerHtml.IndexOf(Strings.StringTable.Get(1900)) + Strings.StringTable.Get(1900).Length);
                markStyle = markStyle.Substring(0, markStyle.IndexOf(Strings.StringTable.Get(1288)));
                if (info.pos[index] == 0)
                {
                    if (!isAnswered)
                    {
                        mark.Style = mark.Style.Replace(markStyle, Strings.StringTable.Get(1694));
                        card.SetImage = Properties.Resources.BitmapResource02();
                    }
                    else
                    {
                        mark.Style = mark.Style.Replace(markStyle, Strings.StringTable.Get(1656));
                        card.SetImage = Properties.Resources.BitmapResource25();
                    }
                }
                else if (!isAnswered)
                {
                    mark.Style = mark.Style.Replace(markStyle, Strings.StringTable.Get(1670));
                    card.SetImage = Properties.Resources.BitmapResource40();
                }
                else
                {
                    mark.Style = mark.Style.Replace(markStyle, Strings.StringTable.Get(1632));
                    card.SetImage = Properties.Resources.BitmapResource41();
                }
            }
        }
        /// <summary>
        /// Toggles the flag on one answer slot. The mark's style and the slot's card image change
        /// between the flagged and unflagged versions, keeping the answered state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PositionMark_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlElement element = (HtmlElement)sender;
            string outerHtml = element.OuterHtml;
            string markStyle = outerHtml.Substring(outerHtml.IndexOf(Strings.StringTable.Get(1900)) + Strings.StringTable.Get(1900).Length);
            markStyle = markStyle.Substring(0, markStyle.IndexOf(Strings.StringTable.Get(1288)));
            bool flag = false;
            Image setImage = null;
            // Four states cycle in pairs: unanswered unflagged ↔ unanswered flagged, and answered
            // unflagged ↔ answered flagged. flag is the new state. A style matching none of the
            // four leaves flag false and the image null.
            if (markStyle != null)
            {
                if (markStyle != Strings.StringTable.Get(1694))
                {
                    if (markStyle != Strings.StringTable.Get(1670))
                    {
                        if (markStyle != Strings.StringTable.Get(1656))
                        {
                            if (markStyle == Strings.StringTable.Get(1632))
                            {
                                flag = false;
                                element.Style = element.Style.Replace(markStyle, Strings.StringTable.Get(1656));
                                setImage = Properties.Resources.BitmapResource25();
                            }
                        }
                        else
                        {
                            flag = true;
                            element.Style = element.Style.Replace(markStyle, Strings.StringTable.Get(1632));
                            setImage = Properties.Resources.BitmapResource41();
                        }
                    }
                    else
                    {
                        flag = false;
                        element.Style = element.Style.Replace(markStyle, Strings.StringTable.Get(1694));
                        setImage = Properties.Resources.BitmapResource02();
                    }
                }
                else
                {
                    element.Style = element.Style.Replace(markStyle, Strings.StringTable.Get(1670));
                    setImage = Properties.Resources.BitmapResource40();
                    flag = true;
                }
            }
            char[] separator = new char[] { '_' };
            // The attribute splits on '_' into parts, where part 1 is the ResID and part 2 is the
            // slot index.
            string[] _arrPos = element.GetAttribute(Strings.StringTable.Get(1918)).Split(separator);
            TiMuInfo info = Common.UserAnswer.Find(o => o.ResID == _arrPos[1]);
            if (flag)
            {
                info.pos[Convert.ToInt32(_arrPos[2])] = 1;
            }
            else
            {
                info.pos[Convert.ToInt32(_arrPos[2])] = 0;
            }
            // Like AnswerInput_LostFocus, the slot's card is currentOrder plus the slot index.
            BtnCard card = this.SelectCard((this.currentOrder + Convert.ToInt32(_arrPos[2])).ToString());
            card.SetImage = setImage;
        }
        /// <summary>
        /// Stores a choice answer from a clicked option, marks the question answered, updates its
        /// mark and card, and in practice mode saves the attempt at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Option_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlElement element = (HtmlElement)sender;
            string outerHtml = element.OuterHtml;
            // The answer text is cut out of the option's outer HTML, from an offset after one
            // marker up to a terminator.
            string answer = outerHtml.Substring(outerHtml.IndexOf(Strings.StringTable.Get(1926)) + Strings.StringTable.Get(1940).Length);
            answer = answer.Substring(0, answer.IndexOf(Strings.StringTable.Get(1956)));
            BtnCard card = this.SelectCard(this.currentOrder.ToString());
            // The question is found through the selected card's Tag, not through the option
            // element.
            TiMuInfo info = Common.UserAnswer.Find(o => o.ResID == card.Tag.ToString());
            info.Answers[0] = answer;
            info.isAnswered[0] = true;
            card.IsAnswered = true;
            char[] separator = new char[] { '_' };
            string[] strArray = element.GetAttribute(Strings.StringTable.Get(1918)).Split(separator);
            // The mark id is built from the first part of the option's attribute plus the same
            // suffix used in choice card names.
            HtmlElement mark = this.questionBrowser.Document.GetElementById(Strings.StringTable.Get(1962) + strArray[0] + Strings.StringTable.Get(1586));
            string markHtml = mark.OuterHtml;
            string markStyle = markHtml.Substring(markHtml.IndexOf(Strings.StringTable.Get(1900)) + Strings.StringTable.Get(1900).Length);
            markStyle = markStyle.Substring(0, markStyle.IndexOf(Strings.StringTable.Get(1288)));
            if (info.pos[0] == 0)
            {
                mark.Style = mark.Style.Replace(markStyle, Strings.StringTable.Get(1656));
                card.SetImage = Properties.Resources.BitmapResource25();
            }
            else
            {
                mark.Style = mark.Style.Replace(markStyle, Strings.StringTable.Get(1632));
                card.SetImage = Properties.Resources.BitmapResource41();
            }
            // Saving happens on every click, so changing the choice in practice counts as another
            // attempt.
            if (Common.Practice)
            {
                this.SaveRecord(info.ResID);
                this.SaveMemory(info.ResID);
            }
        }
        /// <summary>
        /// Shows two page elements by giving both the same style. HideAnswerArea does the reverse
        /// with another style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowAnswerArea()
        {
            HtmlElement element = this.questionBrowser.Document.GetElementById(Strings.StringTable.Get(1980));
            element.Style = Strings.StringTable.Get(1988);
            element = this.questionBrowser.Document.GetElementById(Strings.StringTable.Get(2008));
            element.Style = Strings.StringTable.Get(1988);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideAnswerArea()
        {
            HtmlElement element = this.questionBrowser.Document.GetElementById(Strings.StringTable.Get(1980));
            element.Style = Strings.StringTable.Get(2016);
            element = this.questionBrowser.Document.GetElementById(Strings.StringTable.Get(2008));
            element.Style = Strings.StringTable.Get(2016);
        }
        /// <summary>
        /// Saves typed answers, then moves to the previous question. At the start of the fill-in or
        /// judge type, it moves to the type before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Previous_Click(object sender, EventArgs e)
        {
            foreach (HtmlElement element in this.questionBrowser.Document.GetElementsByTagName(Strings.StringTable.Get(1600)))
            {
                if (element.Name.Contains(Strings.StringTable.Get(1614)))
                {
                    this.AnswerInput_LostFocus(element, new EventArgs());
                }
            }
            // Card 1 is the first choice question, so nothing happens there.
            if (this.currentOrder != 1)
            {
                switch (this.currentProblemType)
                {
                    case 1:
                        this.currentOrder--;
                        break;

                    case 361:
                        {
                            BtnCard card = this.FindPreviousCard(this.currentOrder.ToString());
                            if ((this.cardPanel.Controls.Count == this.currentOrder) || (card == null))
                            {
                                // Fill-in numbering starts right after the last choice card. From
                                // card 31, choiceOrder becomes 30, and TypeLabel_Click saves
                                // blankOrder without touching it.
                                this.choiceOrder = this.currentOrder - 1;
                                Control[] controls = this.typeMenuPanel.Controls.Find(Strings.StringTable.Get(402), false);
                                this.TypeLabel_Click(controls[0], null);
                                return;
                            }
                            this.currentOrder = Convert.ToInt32(card.SetText);
                            break;
                        }
                    case 362:
                        {
                            BtnCard card2 = this.FindPreviousCard(this.currentOrder.ToString());
                            // At the first judge question, going back returns to the fill-in type
                            // at the first slot of its last question, the base order its page and
                            // answer inputs expect.
                            if ((this.cardPanel.Controls.Count == this.currentOrder) || (card2 == null))
                            {
                                this.blankOrder = this.currentOrder - Common.UserAnswer.FindLast(o => o.ProblemTypeId == 361).Answers.Length;
                                Control[] typeS = this.typeMenuPanel.Controls.Find(Strings.StringTable.Get(360), false);
                                this.TypeLabel_Click(typeS[0], null);
                                return;
                            }
                            this.currentOrder = Convert.ToInt32(card2.SetText);
                            break;
                        }
                }
                // Reached only when the move stays within the same type.
                BtnCard card3 = this.SelectCard(this.currentOrder.ToString());
                this.ShowProblem(card3.Tag.ToString(), card3.SetText);
            }
        }
        /// <summary>
        /// Saves typed answers, then moves to the next question. At the end of the choice or
        /// fill-in type, it moves to the next type, and at the end of the judge type it shows a
        /// message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Next_Click(object sender, EventArgs e)
        {
            foreach (HtmlElement element in this.questionBrowser.Document.GetElementsByTagName(Strings.StringTable.Get(1600)))
            {
                if (element.Name.Contains(Strings.StringTable.Get(1614)))
                {
                    this.AnswerInput_LostFocus(element, new EventArgs());
                }
            }
            BtnCard card = null;
            switch (this.currentProblemType)
            {
                case 1:
                    // Choice cards are numbered 1 to n, so card n is the last. With 30 choice
                    // questions, Next on 30 sets blankOrder 31 and opens the fill-in type, and
                    // TypeLabel_Click saves choiceOrder 30.
                    if (this.currentOrder == this.cardPanel.Controls.Count)
                    {
                        this.blankOrder = this.currentOrder + 1;
                        Control[] typeS = this.typeMenuPanel.Controls.Find(Strings.StringTable.Get(360), false);
                        this.TypeLabel_Click(typeS[0], null);
                        return;
                    }
                    this.currentOrder++;
                    break;

                case 361:
                    card = this.FindNextCard(this.currentOrder.ToString());
                    if ((this.cardPanel.Controls.Count == this.currentOrder) || (card == null))
                    {
                        // TypeLabel_Click saves blankOrder from currentOrder, and the judge type
                        // opens at judgeOrder.
                        Control[] controls = this.typeMenuPanel.Controls.Find(Strings.StringTable.Get(262), false);
                        this.TypeLabel_Click(controls[0], null);
                        return;
                    }
                    this.currentOrder = Convert.ToInt32(card.SetText);
                    break;

                case 362:
                    card = this.FindNextCard(this.currentOrder.ToString());
                    if ((this.cardPanel.Controls.Count == this.currentOrder) || (card == null))
                    {
                        // The user stays on the last judge question.
                        MessageBox.Show(this, Strings.StringTable.Get(2044), Strings.StringTable.Get(2066), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    this.currentOrder = Convert.ToInt32(card.SetText);
                    break;
            }
            card = this.SelectCard(this.currentOrder.ToString());
            this.ShowProblem(card.Tag.ToString(), card.SetText);
        }
        /// <summary>
        /// Returns the first card after card ZOrder that belongs to a different question, which is
        /// the next question's first card. It relies on a question's cards being adjacent, as
        /// ShowProblemType adds them. With cards 31–32 for one question and 33–35 for the next,
        /// "31" gives card 33. It returns null when there is no next question or no card numbered
        /// ZOrder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BtnCard FindNextCard(string ZOrder)
        {
            string startTag = Strings.StringTable.Get(2078);
            foreach (Control control in this.cardPanel.Controls)
            {
                BtnCard card = (BtnCard)control;
                if (card.SetText == ZOrder)
                {
                    startTag = card.Tag.ToString();
                }
                if ((startTag != Strings.StringTable.Get(2078)) && (startTag != card.Tag.ToString()))
                {
                    return card;
                }
            }
            return null;
        }
        /// <summary>
        /// Walks the cards backwards and returns the first card of the question before card
        /// ZOrder's question. With cards 31–32 (indices 0–1) and 33–35 (indices 2–4), "34" finds
        /// startTag at index 3, takes the first question's tag at index 1, and returns index 0,
        /// card 31. It returns null when ZOrder's question is first or ZOrder is not found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BtnCard FindPreviousCard(string ZOrder)
        {
            string startTag = Strings.StringTable.Get(2078);
            string previousTag = Strings.StringTable.Get(2078);
            for (int i = this.cardPanel.Controls.Count - 1; i >= 0; i--)
            {
                BtnCard card = (BtnCard)this.cardPanel.Controls[i];
                if (card.SetText == ZOrder)
                {
                    startTag = card.Tag.ToString();
                }
                // previousTag takes the Tag of the previous question once the walk has passed the start
                // card's question.
                if (((previousTag == Strings.StringTable.Get(2078)) && (startTag != Strings.StringTable.Get(2078))) && (startTag != card.Tag.ToString()))
                {
                    previousTag = card.Tag.ToString();
                    if (i == 0)
                    {
                        return card;
                    }
                }
                // The walk has left the previous question, so the card just after this one (i + 1)
                // is its first card.
                if ((previousTag != Strings.StringTable.Get(2078)) && (previousTag != card.Tag.ToString()))
                {
                    return (BtnCard)this.cardPanel.Controls[i + 1];
                }
                // The previous question reaches index 0, so its first card is the first card of
                // the panel.
                if (((previousTag != Strings.StringTable.Get(2078)) && (previousTag == card.Tag.ToString())) && (i == 0))
                {
                    return (BtnCard)this.cardPanel.Controls[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Opens the progress dialog in its non-submitting mode, 0, as opposed to the 1 used by
        /// Submit_Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Progress_Click(object sender, EventArgs e)
        {
            new ProgressFrm(0).ShowDialog();
        }
        /// <summary>
        /// Shows or hides the answer area. The state in Tag is reset to 0 whenever a page finishes
        /// loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnswerToggle_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(this.answerTogglePicture.Tag) == 0)
            {
                this.ShowAnswerArea();
                this.answerTogglePicture.Tag = 1;
            }
            else
            {
                this.HideAnswerArea();
                this.answerTogglePicture.Tag = 0;
            }
        }
        /// <summary>
        /// Releases the hook set in ChoiceFrm_Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChoiceFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            JFTUtility.Hook.Instance().UnHook();
        }
        /// <summary>
        /// Counts one practice attempt at question ResId and writes it to the record store. Totals
        /// always rises, and Wrongs rises and IfRight goes false when the first answer slot differs
        /// from the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveRecord(string ResId)
        {
            SystemHelpLibrary.Model.JFT_Record record = new SystemHelpLibrary.BLL.JFT_Record().GetModelByIdAndExamNumber(ResId, Common.ExamNumber);
            SystemHelpLibrary.Model.JFT_Record item = new SystemHelpLibrary.Model.JFT_Record();
            // A stored record is used for the cache only if the cache has no entry yet. Without
            // one, a new entry starts at zero with the current time.
            if (record != null)
            {
                item = this.records.Find(o => o.ResId.ToString() == ResId);
                if (item == null)
                {
                    item = record;
                    this.records.Add(item);
                }
            }
            else
            {
                item = this.records.Find(o => o.ResId.ToString() == ResId);
                if (item == null)
                {
                    item = new SystemHelpLibrary.Model.JFT_Record
                    {
                        ResId = Convert.ToInt32(ResId),
                        AddTime = DateTime.Now.ToString(Strings.StringTable.Get(2086)),
                        Totals = 0,
                        IfRight = true,
                        Wrongs = 0,
                        ExamId = Common.ExamNumber
                    };
                    this.records.Add(item);
                }
            }
            // record2 is a copy, so the cached item keeps the counts it had when first cached.
            SystemHelpLibrary.Model.JFT_Record record2 = new SystemHelpLibrary.Model.JFT_Record
            {
                ResId = item.ResId,
                AddTime = item.AddTime,
                Totals = item.Totals,
                IfRight = item.IfRight,
                Wrongs = item.Wrongs,
                ExamId = Common.ExamNumber
            };
            TiMuInfo info = Common.UserAnswer.Find(o => o.ResID == ResId);
            TiMuInfo info2 = Common.TestAnswer.Find(o => o.ResID == ResId);
            // Only slot 0 is compared, which fits the single-slot choice questions that
            // Option_Click saves.
            if (info.Answers[0] == info2.Answers[0])
            {
                record2.Totals++;
                record2.IfRight = true;
            }
            else
            {
                record2.Totals++;
                record2.IfRight = false;
                record2.Wrongs++;
            }
            SystemHelpLibrary.BLL.JFT_Record record3 = new SystemHelpLibrary.BLL.JFT_Record();
            // Updates when a row for this question and test already exists, and inserts otherwise.
            if (record3.ExistsByResidAndExamId(ResId, Common.ExamNumber))
            {
                record3.UpdateModel(record2);
            }
            else
            {
                record3.InsertModel(record2);
            }
        }
        /// <summary>
        /// Same caching as SaveRecord, but the memory step is kept per question and not per test.
        /// It is only raised and written when the answer is wrong.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveMemory(string ResId)
        {
            SystemHelpLibrary.Model.JFT_Memory memory = new SystemHelpLibrary.BLL.JFT_Memory().GetModel(ResId);
            SystemHelpLibrary.Model.JFT_Memory item = new SystemHelpLibrary.Model.JFT_Memory();
            if (memory != null)
            {
                item = this.memories.Find(o => o.ResId.ToString() == ResId);
                if (item == null)
                {
                    item = memory;
                    this.memories.Add(item);
                }
            }
            else
            {
                item = this.memories.Find(o => o.ResId.ToString() == ResId);
                if (item == null)
                {
                    item = new SystemHelpLibrary.Model.JFT_Memory
                    {
                        ResId = Convert.ToInt32(ResId),
                        AddTime = DateTime.Now.ToString(Strings.StringTable.Get(2086)),
                        MemoryStep = 0
                    };
                    this.memories.Add(item);
                }
            }
            SystemHelpLibrary.Model.JFT_Memory memory3 = new SystemHelpLibrary.Model.JFT_Memory
            {
                ResId = item.ResId,
                AddTime = item.AddTime,
                MemoryStep = item.MemoryStep
            };
            TiMuInfo info = Common.UserAnswer.Find(o => o.ResID == ResId);
            TiMuInfo info2 = Common.TestAnswer.Find(o => o.ResID == ResId);
            // A correct answer writes nothing, so the stored step stays as it was.
            if (info.Answers[0] != info2.Answers[0])
            {
                memory3.MemoryStep++;
                SystemHelpLibrary.BLL.JFT_Memory memory2 = new SystemHelpLibrary.BLL.JFT_Memory();
                if (memory2.Exists(ResId))
                {
                    memory2.update(memory3);
                }
                else
                {
                    memory2.Insert(memory3);
                }
            }
        }
        /// <summary>
        /// Opens a modal dialog for the current question's ResID, taken from the selected card's
        /// Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Note_Click(object sender, EventArgs e)
        {
            BtnCard card = this.SelectCard(this.currentOrder.ToString());
            new SystemControls.Common.BijiFrame(card.Tag.ToString()).ShowDialog();
        }
        /// <summary>
        /// Opens a modal dialog with the current question's ResID and the course sign.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Analysis_Click(object sender, EventArgs e)
        {
            BtnCard card = this.SelectCard(this.currentOrder.ToString());
            new SystemControls.Common.ProblemSyn(card.Tag.ToString(), Common.CurrentCourse.Sign).ShowDialog();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HeaderIcon_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Swaps the submit image while the mouse button is down. Submit_MouseUp restores the
        /// normal image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Submit_MouseDown(object sender, MouseEventArgs e)
        {
            this.submitPicture.Image = Properties.Resources.BitmapResource48();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Submit_MouseUp(object sender, MouseEventArgs e)
        {
            this.submitPicture.Image = Properties.Resources.BitmapResource47();
        }
        /// <summary>
        /// Switches the question type from a click on a type label. Navigation also calls it with e
        /// null. The clicked label is highlighted and the others are reset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TypeLabel_Click(object sender, EventArgs e)
        {
            foreach (Control control in this.typeMenuPanel.Controls)
            {
                if (control is Label)
                {
                    control.BackColor = SystemColors.ControlDark;
                }
            }
            ((Label)sender).BackColor = Color.White;
            int problemType = -1;
            // Saves the position in the type being left, so returning later resumes there.
            switch (this.currentProblemType)
            {
                case 1:
                    this.choiceOrder = this.currentOrder;
                    break;

                case 361:
                    this.blankOrder = this.currentOrder;
                    break;

                case 362:
                    this.judgeOrder = this.currentOrder;
                    break;
            }
            string name = ((Label)sender).Name;
            // The names compared are the Name values the designer gives the choice, fill-in and
            // judge labels. Any other label leaves -1, and ShowProblemType then shows an empty
            // panel.
            if (name != null)
            {
                if (name == Strings.StringTable.Get(402))
                {
                    problemType = 1;
                }
                else if (name == Strings.StringTable.Get(360))
                {
                    problemType = 361;
                }
                else if (name == Strings.StringTable.Get(262))
                {
                    problemType = 362;
                }
            }
            this.ShowProblemType(problemType);
        }
        /// <summary>
        /// Counts down one second in test mode and shows minutes and seconds. It warns once when
        /// exactly 300 seconds are left, and at zero or below it stops the countdown and submits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Timer_Tick(object sender, EventArgs e)
        {
            Common.TestTimeleft--;
            // 3725 seconds left shows 62 minutes and 5 seconds.
            this.timeLeftLabel.Text = string.Format(Strings.StringTable.Get(2144), Common.TestTimeleft / 60, Common.TestTimeleft % 60);
            if (Common.TestTimeleft == 300)
            {
                MessageBox.Show(this, Strings.StringTable.Get(2174), Strings.StringTable.Get(2228));
            }
            // Submitting goes through the confirmation dialog in Submit_Click.
            if (Common.TestTimeleft <= 0)
            {
                this.countdownTimer.Enabled = false;
                this.Submit_Click(null, null);
            }
        }
        /// <summary>
        /// Practice-mode tick handler, with the same steps and thresholds as Timer_Tick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PracticeTimer_Tick(object sender, EventArgs e)
        {
            Common.TestTimeleft--;
            this.timeLeftLabel.Text = string.Format(Strings.StringTable.Get(2144), Common.TestTimeleft / 60, Common.TestTimeleft % 60);
            if (Common.TestTimeleft == 300)
            {
                MessageBox.Show(this, Strings.StringTable.Get(2174), Strings.StringTable.Get(2228));
            }
            if (Common.TestTimeleft <= 0)
            {
                this.countdownTimer.Enabled = false;
                this.Submit_Click(null, null);
            }
        }
    }
}
