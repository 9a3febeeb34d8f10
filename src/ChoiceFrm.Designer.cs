using System;
using System.Runtime.CompilerServices;
namespace BelvaRix
{
	public partial class ChoiceFrm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel headerPanel;

		private System.Windows.Forms.Panel typeMenuPanel;

		private System.Windows.Forms.Panel contentPanel;

		private System.Windows.Forms.WebBrowser questionBrowser;

		private System.Windows.Forms.Panel bottomPanel;

		private System.Windows.Forms.Label captionLabel2;

		private System.Windows.Forms.Label captionLabel1;

		private System.Windows.Forms.Panel headerInnerPanel;

		private System.Windows.Forms.PictureBox logoPicture;

		private System.Windows.Forms.Panel examInfoPanel;

		private System.Windows.Forms.Label valueLabel1;

		private System.Windows.Forms.Label valueLabel2;

		private System.Windows.Forms.Label timeLeftLabel;

		private System.Windows.Forms.PictureBox menuTogglePicture;

		private System.Windows.Forms.Label choiceTypeLabel;

		private System.Windows.Forms.PictureBox submitPicture;

		private System.Windows.Forms.PictureBox progressPicture;

		private System.Windows.Forms.PictureBox headerIconPicture;

		private System.Windows.Forms.Panel navigationPanel;

		private System.Windows.Forms.Panel cardPanel;

		private System.Windows.Forms.PictureBox nextPicture;

		private System.Windows.Forms.PictureBox previousPicture;

		private System.Windows.Forms.PictureBox answerTogglePicture;

		private System.Windows.Forms.Panel practicePanel;

		private System.Windows.Forms.PictureBox analysisPicture;

		private System.Windows.Forms.PictureBox notePicture;

		private System.Windows.Forms.PictureBox separatorPicture;

		private System.Windows.Forms.Label judgeTypeLabel;

		private System.Windows.Forms.Label blankTypeLabel;

		private System.Windows.Forms.Label underlineLabel2;

		private System.Windows.Forms.Label underlineLabel1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
                this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ChoiceFrm));
			this.typeMenuPanel = new System.Windows.Forms.Panel();
			this.judgeTypeLabel = new System.Windows.Forms.Label();
			this.blankTypeLabel = new System.Windows.Forms.Label();
			this.choiceTypeLabel = new System.Windows.Forms.Label();
			this.menuTogglePicture = new System.Windows.Forms.PictureBox();
			this.contentPanel = new System.Windows.Forms.Panel();
			this.questionBrowser = new System.Windows.Forms.WebBrowser();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.cardPanel = new System.Windows.Forms.Panel();
			this.navigationPanel = new System.Windows.Forms.Panel();
			this.separatorPicture = new System.Windows.Forms.PictureBox();
			this.practicePanel = new System.Windows.Forms.Panel();
			this.analysisPicture = new System.Windows.Forms.PictureBox();
			this.answerTogglePicture = new System.Windows.Forms.PictureBox();
			this.notePicture = new System.Windows.Forms.PictureBox();
			this.nextPicture = new System.Windows.Forms.PictureBox();
			this.previousPicture = new System.Windows.Forms.PictureBox();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.headerInnerPanel = new System.Windows.Forms.Panel();
			this.headerIconPicture = new System.Windows.Forms.PictureBox();
			this.progressPicture = new System.Windows.Forms.PictureBox();
			this.submitPicture = new System.Windows.Forms.PictureBox();
			this.timeLeftLabel = new System.Windows.Forms.Label();
			this.examInfoPanel = new System.Windows.Forms.Panel();
			this.underlineLabel2 = new System.Windows.Forms.Label();
			this.underlineLabel1 = new System.Windows.Forms.Label();
			this.valueLabel1 = new System.Windows.Forms.Label();
			this.valueLabel2 = new System.Windows.Forms.Label();
			this.captionLabel1 = new System.Windows.Forms.Label();
			this.captionLabel2 = new System.Windows.Forms.Label();
			this.logoPicture = new System.Windows.Forms.PictureBox();
			this.typeMenuPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.menuTogglePicture).BeginInit();
			this.contentPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.navigationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.separatorPicture).BeginInit();
			this.practicePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.analysisPicture).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.answerTogglePicture).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.notePicture).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nextPicture).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.previousPicture).BeginInit();
			this.headerPanel.SuspendLayout();
			this.headerInnerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.headerIconPicture).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.progressPicture).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.submitPicture).BeginInit();
			this.examInfoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.logoPicture).BeginInit();
			base.SuspendLayout();
			this.typeMenuPanel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.typeMenuPanel.Controls.Add(this.judgeTypeLabel);
			this.typeMenuPanel.Controls.Add(this.blankTypeLabel);
			this.typeMenuPanel.Controls.Add(this.choiceTypeLabel);
			this.typeMenuPanel.Controls.Add(this.menuTogglePicture);
			this.typeMenuPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.typeMenuPanel.Location = new System.Drawing.Point(0, 79);
			this.typeMenuPanel.Name = Strings.StringTable.Get(200);
			this.typeMenuPanel.Size = new System.Drawing.Size(207, 554);
			this.typeMenuPanel.TabIndex = 1;
			this.judgeTypeLabel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.judgeTypeLabel.Font = new System.Drawing.Font(Strings.StringTable.Get(18), 10.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.judgeTypeLabel.Image = (System.Drawing.Image)componentResourceManager.GetObject(Strings.StringTable.Get(214));
			this.judgeTypeLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.judgeTypeLabel.Location = new System.Drawing.Point(1, 119);
			this.judgeTypeLabel.Name = Strings.StringTable.Get(262);
			this.judgeTypeLabel.Size = new System.Drawing.Size(206, 44);
			this.judgeTypeLabel.TabIndex = 1;
			this.judgeTypeLabel.Text = Strings.StringTable.Get(298);
			this.judgeTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.judgeTypeLabel.Click += new System.EventHandler(this.TypeLabel_Click);
			this.blankTypeLabel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.blankTypeLabel.Font = new System.Drawing.Font(Strings.StringTable.Get(18), 10.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.blankTypeLabel.Image = (System.Drawing.Image)componentResourceManager.GetObject(Strings.StringTable.Get(328));
			this.blankTypeLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.blankTypeLabel.Location = new System.Drawing.Point(1, 75);
			this.blankTypeLabel.Name = Strings.StringTable.Get(360);
			this.blankTypeLabel.Size = new System.Drawing.Size(206, 44);
			this.blankTypeLabel.TabIndex = 1;
			this.blankTypeLabel.Text = Strings.StringTable.Get(380);
			this.blankTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.blankTypeLabel.Click += new System.EventHandler(this.TypeLabel_Click);
			this.choiceTypeLabel.BackColor = System.Drawing.Color.White;
			this.choiceTypeLabel.Font = new System.Drawing.Font(Strings.StringTable.Get(18), 10.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.choiceTypeLabel.Image = BelvaRix.Properties.Resources.BitmapResource20();
			this.choiceTypeLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.choiceTypeLabel.Location = new System.Drawing.Point(1, 31);
			this.choiceTypeLabel.Name = Strings.StringTable.Get(402);
			this.choiceTypeLabel.Size = new System.Drawing.Size(206, 44);
			this.choiceTypeLabel.TabIndex = 1;
			this.choiceTypeLabel.Text = Strings.StringTable.Get(424);
			this.choiceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.choiceTypeLabel.Click += new System.EventHandler(this.TypeLabel_Click);
			this.menuTogglePicture.Image = BelvaRix.Properties.Resources.BitmapResource44();
			this.menuTogglePicture.Location = new System.Drawing.Point(180, 1);
			this.menuTogglePicture.Name = Strings.StringTable.Get(446);
			this.menuTogglePicture.Size = new System.Drawing.Size(26, 26);
			this.menuTogglePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.menuTogglePicture.TabIndex = 0;
			this.menuTogglePicture.TabStop = false;
			this.menuTogglePicture.Tag = Strings.StringTable.Get(472);
			this.menuTogglePicture.Click += new System.EventHandler(this.MenuToggle_Click);
			this.contentPanel.Controls.Add(this.questionBrowser);
			this.contentPanel.Controls.Add(this.bottomPanel);
			this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentPanel.Location = new System.Drawing.Point(207, 79);
			this.contentPanel.Name = Strings.StringTable.Get(484);
			this.contentPanel.Size = new System.Drawing.Size(938, 554);
			this.contentPanel.TabIndex = 2;
			this.questionBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.questionBrowser.Location = new System.Drawing.Point(0, 0);
			this.questionBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.questionBrowser.Name = Strings.StringTable.Get(500);
			this.questionBrowser.Size = new System.Drawing.Size(938, 454);
			this.questionBrowser.TabIndex = 1;
			this.questionBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.QuestionBrowser_DocumentCompleted);
			this.bottomPanel.Controls.Add(this.cardPanel);
			this.bottomPanel.Controls.Add(this.navigationPanel);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 454);
			this.bottomPanel.Name = Strings.StringTable.Get(526);
			this.bottomPanel.Size = new System.Drawing.Size(938, 100);
			this.bottomPanel.TabIndex = 0;
			this.cardPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cardPanel.Location = new System.Drawing.Point(0, 0);
			this.cardPanel.Name = Strings.StringTable.Get(544);
			this.cardPanel.Size = new System.Drawing.Size(698, 100);
			this.cardPanel.TabIndex = 1;
			this.navigationPanel.Controls.Add(this.separatorPicture);
			this.navigationPanel.Controls.Add(this.practicePanel);
			this.navigationPanel.Controls.Add(this.nextPicture);
			this.navigationPanel.Controls.Add(this.previousPicture);
			this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.navigationPanel.Location = new System.Drawing.Point(698, 0);
			this.navigationPanel.Name = Strings.StringTable.Get(562);
			this.navigationPanel.Size = new System.Drawing.Size(240, 100);
			this.navigationPanel.TabIndex = 0;
			this.separatorPicture.BackColor = System.Drawing.Color.DarkGray;
			this.separatorPicture.Dock = System.Windows.Forms.DockStyle.Left;
			this.separatorPicture.Location = new System.Drawing.Point(0, 0);
			this.separatorPicture.Name = Strings.StringTable.Get(588);
			this.separatorPicture.Size = new System.Drawing.Size(1, 100);
			this.separatorPicture.TabIndex = 10;
			this.separatorPicture.TabStop = false;
			this.practicePanel.Controls.Add(this.analysisPicture);
			this.practicePanel.Controls.Add(this.answerTogglePicture);
			this.practicePanel.Controls.Add(this.notePicture);
			this.practicePanel.Location = new System.Drawing.Point(12, 53);
			this.practicePanel.Name = Strings.StringTable.Get(606);
			this.practicePanel.Size = new System.Drawing.Size(225, 39);
			this.practicePanel.TabIndex = 9;
			this.analysisPicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.analysisPicture.Image = BelvaRix.Properties.Resources.BitmapResource31();
			this.analysisPicture.Location = new System.Drawing.Point(151, 5);
			this.analysisPicture.Name = Strings.StringTable.Get(622);
			this.analysisPicture.Size = new System.Drawing.Size(70, 30);
			this.analysisPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.analysisPicture.TabIndex = 2;
			this.analysisPicture.TabStop = false;
			this.analysisPicture.Tag = Strings.StringTable.Get(644);
			this.analysisPicture.Click += new System.EventHandler(this.Analysis_Click);
			this.answerTogglePicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.answerTogglePicture.Image = BelvaRix.Properties.Resources.BitmapResource01();
			this.answerTogglePicture.Location = new System.Drawing.Point(5, 5);
			this.answerTogglePicture.Name = Strings.StringTable.Get(650);
			this.answerTogglePicture.Size = new System.Drawing.Size(70, 30);
			this.answerTogglePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.answerTogglePicture.TabIndex = 2;
			this.answerTogglePicture.TabStop = false;
			this.answerTogglePicture.Tag = Strings.StringTable.Get(644);
			this.answerTogglePicture.Click += new System.EventHandler(this.AnswerToggle_Click);
			this.notePicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.notePicture.Image = BelvaRix.Properties.Resources.BitmapResource06();
			this.notePicture.Location = new System.Drawing.Point(78, 5);
			this.notePicture.Name = Strings.StringTable.Get(674);
			this.notePicture.Size = new System.Drawing.Size(70, 30);
			this.notePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.notePicture.TabIndex = 2;
			this.notePicture.TabStop = false;
			this.notePicture.Tag = Strings.StringTable.Get(644);
			this.notePicture.Visible = false;
			this.notePicture.Click += new System.EventHandler(this.Note_Click);
			this.nextPicture.Image = BelvaRix.Properties.Resources.BitmapResource08();
			this.nextPicture.Location = new System.Drawing.Point(117, 9);
			this.nextPicture.Name = Strings.StringTable.Get(58);
			this.nextPicture.Size = new System.Drawing.Size(91, 30);
			this.nextPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.nextPicture.TabIndex = 0;
			this.nextPicture.TabStop = false;
			this.nextPicture.Click += new System.EventHandler(this.Next_Click);
			this.previousPicture.Image = BelvaRix.Properties.Resources.BitmapResource26();
			this.previousPicture.Location = new System.Drawing.Point(27, 9);
			this.previousPicture.Name = Strings.StringTable.Get(692);
			this.previousPicture.Size = new System.Drawing.Size(91, 30);
			this.previousPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.previousPicture.TabIndex = 0;
			this.previousPicture.TabStop = false;
			this.previousPicture.Click += new System.EventHandler(this.Previous_Click);
			this.headerPanel.BackgroundImage = BelvaRix.Properties.Resources.HeaderBackground();
			this.headerPanel.Controls.Add(this.headerInnerPanel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = Strings.StringTable.Get(710);
			this.headerPanel.Size = new System.Drawing.Size(1145, 79);
			this.headerPanel.TabIndex = 0;
			this.headerInnerPanel.BackColor = System.Drawing.Color.Transparent;
			this.headerInnerPanel.BackgroundImage = BelvaRix.Properties.Resources.BitmapResource43();
			this.headerInnerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.headerInnerPanel.Controls.Add(this.headerIconPicture);
			this.headerInnerPanel.Controls.Add(this.progressPicture);
			this.headerInnerPanel.Controls.Add(this.submitPicture);
			this.headerInnerPanel.Controls.Add(this.timeLeftLabel);
			this.headerInnerPanel.Controls.Add(this.examInfoPanel);
			this.headerInnerPanel.Controls.Add(this.logoPicture);
			this.headerInnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.headerInnerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerInnerPanel.Name = Strings.StringTable.Get(722);
			this.headerInnerPanel.Size = new System.Drawing.Size(1145, 79);
			this.headerInnerPanel.TabIndex = 3;
			this.headerIconPicture.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.headerIconPicture.Cursor = System.Windows.Forms.Cursors.Default;
			this.headerIconPicture.Image = BelvaRix.Properties.Resources.BitmapResource19();
			this.headerIconPicture.Location = new System.Drawing.Point(965, 5);
			this.headerIconPicture.Name = Strings.StringTable.Get(738);
			this.headerIconPicture.Size = new System.Drawing.Size(59, 22);
			this.headerIconPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerIconPicture.TabIndex = 7;
			this.headerIconPicture.TabStop = false;
			this.headerIconPicture.Click += new System.EventHandler(this.HeaderIcon_Click);
			this.progressPicture.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.progressPicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.progressPicture.Image = BelvaRix.Properties.Resources.BitmapResource22();
			this.progressPicture.Location = new System.Drawing.Point(879, 5);
			this.progressPicture.Name = Strings.StringTable.Get(756);
			this.progressPicture.Size = new System.Drawing.Size(78, 22);
			this.progressPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.progressPicture.TabIndex = 7;
			this.progressPicture.TabStop = false;
			this.progressPicture.Click += new System.EventHandler(this.Progress_Click);
			this.submitPicture.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.submitPicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.submitPicture.Image = BelvaRix.Properties.Resources.BitmapResource47();
			this.submitPicture.Location = new System.Drawing.Point(1068, 8);
			this.submitPicture.Name = Strings.StringTable.Get(782);
			this.submitPicture.Size = new System.Drawing.Size(66, 60);
			this.submitPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.submitPicture.TabIndex = 6;
			this.submitPicture.TabStop = false;
			this.submitPicture.Click += new System.EventHandler(this.Submit_Click);
			this.submitPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Submit_MouseDown);
			this.submitPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Submit_MouseUp);
			this.timeLeftLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.timeLeftLabel.AutoSize = true;
			this.timeLeftLabel.Font = new System.Drawing.Font(Strings.StringTable.Get(18), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.timeLeftLabel.ForeColor = System.Drawing.Color.White;
			this.timeLeftLabel.Location = new System.Drawing.Point(963, 48);
			this.timeLeftLabel.Name = Strings.StringTable.Get(800);
			this.timeLeftLabel.Size = new System.Drawing.Size(62, 16);
			this.timeLeftLabel.TabIndex = 5;
			this.timeLeftLabel.Text = Strings.StringTable.Get(818);
			this.examInfoPanel.BackColor = System.Drawing.Color.Transparent;
			this.examInfoPanel.Controls.Add(this.underlineLabel2);
			this.examInfoPanel.Controls.Add(this.underlineLabel1);
			this.examInfoPanel.Controls.Add(this.valueLabel1);
			this.examInfoPanel.Controls.Add(this.valueLabel2);
			this.examInfoPanel.Controls.Add(this.captionLabel1);
			this.examInfoPanel.Controls.Add(this.captionLabel2);
			this.examInfoPanel.Location = new System.Drawing.Point(362, 5);
			this.examInfoPanel.Name = Strings.StringTable.Get(834);
			this.examInfoPanel.Size = new System.Drawing.Size(372, 64);
			this.examInfoPanel.TabIndex = 4;
			this.underlineLabel2.BackColor = System.Drawing.Color.Gray;
			this.underlineLabel2.Location = new System.Drawing.Point(197, 57);
			this.underlineLabel2.Name = Strings.StringTable.Get(854);
			this.underlineLabel2.Size = new System.Drawing.Size(141, 2);
			this.underlineLabel2.TabIndex = 4;
			this.underlineLabel1.BackColor = System.Drawing.Color.Gray;
			this.underlineLabel1.Location = new System.Drawing.Point(197, 30);
			this.underlineLabel1.Name = Strings.StringTable.Get(870);
			this.underlineLabel1.Size = new System.Drawing.Size(141, 2);
			this.underlineLabel1.TabIndex = 3;
			this.valueLabel1.AutoSize = true;
			this.valueLabel1.BackColor = System.Drawing.Color.Transparent;
			this.valueLabel1.Font = new System.Drawing.Font(Strings.StringTable.Get(18), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.valueLabel1.ForeColor = System.Drawing.Color.White;
			this.valueLabel1.Location = new System.Drawing.Point(197, 12);
			this.valueLabel1.Name = Strings.StringTable.Get(886);
			this.valueLabel1.Size = new System.Drawing.Size(57, 12);
			this.valueLabel1.TabIndex = 2;
			this.valueLabel1.Text = Strings.StringTable.Get(904);
			this.valueLabel2.AutoSize = true;
			this.valueLabel2.BackColor = System.Drawing.Color.Transparent;
			this.valueLabel2.Font = new System.Drawing.Font(Strings.StringTable.Get(18), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.valueLabel2.ForeColor = System.Drawing.Color.White;
			this.valueLabel2.Location = new System.Drawing.Point(197, 41);
			this.valueLabel2.Name = Strings.StringTable.Get(916);
			this.valueLabel2.Size = new System.Drawing.Size(117, 12);
			this.valueLabel2.TabIndex = 2;
			this.valueLabel2.Text = Strings.StringTable.Get(930);
			this.captionLabel1.AutoSize = true;
			this.captionLabel1.BackColor = System.Drawing.Color.Transparent;
			this.captionLabel1.Font = new System.Drawing.Font(Strings.StringTable.Get(18), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.captionLabel1.ForeColor = System.Drawing.Color.White;
			this.captionLabel1.Location = new System.Drawing.Point(106, 12);
			this.captionLabel1.Name = Strings.StringTable.Get(966);
			this.captionLabel1.Size = new System.Drawing.Size(70, 12);
			this.captionLabel1.TabIndex = 2;
			this.captionLabel1.Text = Strings.StringTable.Get(992);
			this.captionLabel2.AutoSize = true;
			this.captionLabel2.BackColor = System.Drawing.Color.Transparent;
			this.captionLabel2.Font = new System.Drawing.Font(Strings.StringTable.Get(18), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.captionLabel2.ForeColor = System.Drawing.Color.White;
			this.captionLabel2.Location = new System.Drawing.Point(106, 41);
			this.captionLabel2.Name = Strings.StringTable.Get(1006);
			this.captionLabel2.Size = new System.Drawing.Size(70, 12);
			this.captionLabel2.TabIndex = 2;
			this.captionLabel2.Text = Strings.StringTable.Get(1028);
			this.logoPicture.Dock = System.Windows.Forms.DockStyle.Right;
			this.logoPicture.Image = BelvaRix.Properties.Resources.BitmapResource23();
			this.logoPicture.Location = new System.Drawing.Point(691, 0);
			this.logoPicture.Name = Strings.StringTable.Get(1042);
			this.logoPicture.Size = new System.Drawing.Size(454, 79);
			this.logoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.logoPicture.TabIndex = 3;
			this.logoPicture.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.ClientSize = new System.Drawing.Size(1145, 633);
			base.Controls.Add(this.contentPanel);
			base.Controls.Add(this.typeMenuPanel);
			base.Controls.Add(this.headerPanel);
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(Strings.StringTable.Get(124));
			base.Name = Strings.StringTable.Get(1068);
			this.Text = Strings.StringTable.Get(1090);
			base.Load += new System.EventHandler(this.ChoiceFrm_Load);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChoiceFrm_FormClosed);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChoiceFrm_FormClosing);
			this.typeMenuPanel.ResumeLayout(false);
			this.typeMenuPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.menuTogglePicture).EndInit();
			this.contentPanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.navigationPanel.ResumeLayout(false);
			this.navigationPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.separatorPicture).EndInit();
			this.practicePanel.ResumeLayout(false);
			this.practicePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.analysisPicture).EndInit();
			((System.ComponentModel.ISupportInitialize)this.answerTogglePicture).EndInit();
			((System.ComponentModel.ISupportInitialize)this.notePicture).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nextPicture).EndInit();
			((System.ComponentModel.ISupportInitialize)this.previousPicture).EndInit();
			this.headerPanel.ResumeLayout(false);
			this.headerInnerPanel.ResumeLayout(false);
			this.headerInnerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.headerIconPicture).EndInit();
			((System.ComponentModel.ISupportInitialize)this.progressPicture).EndInit();
			((System.ComponentModel.ISupportInitialize)this.submitPicture).EndInit();
			this.examInfoPanel.ResumeLayout(false);
			this.examInfoPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.logoPicture).EndInit();
			base.ResumeLayout(false);
		}
	}
}
