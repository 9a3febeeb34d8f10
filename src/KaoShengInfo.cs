/*
 * Shows a full-screen candidate information screen with a centred panel that holds a tip label and
 * two image buttons. Enter and return each set isCloseFrm to Close, close this form, and then open
 * ExamInfo or a LoginFrm created with true. The close button sets Exit instead and opens nothing.
 * The image buttons swap pictures on mouse down and restore them on mouse up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelvaRix
{
    /// <summary>
    /// 考生信息界面
    /// </summary>
    public class KaoShengInfo : BaseFrm
    {
        private IContainer components;
        private PictureBox enterBtn;
        private PictureBox returnBtn;
        private Panel panelButtons;
        private PictureBox btnClose;
        private Panel panelInfo;
        private Label lblTip;

        /// <summary>
        /// 构造函数 - 初始化考生信息页面
        /// </summary>
        public KaoShengInfo()
        {
            // SetStyle runs after InitializeComponent. UserPaint with AllPaintingInWmPaint routes
            // background erasing and painting through WM_PAINT, and DoubleBuffer draws off-screen
            // to cut flicker on the stretched background.
            InitializeComponent();
            
            // 设置双缓冲
            this.SetStyle(ControlStyles.UserPaint, true);
            
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// 返回按钮点击事件
        /// </summary>
        private void returnBtn_Click(object sender, EventArgs e)
        {
            // isCloseFrm is set before Close, so the value is already in place while the form's
            // closing handlers run; the next form is shown only after this one has closed.
            this.isCloseFrm = StateOfFormClose.Close;
            this.Close();
            new LoginFrm(true).Show();
        }

        /// <summary>
        /// 进入按钮点击事件
        /// </summary>
        private void enterBtn_Click(object sender, EventArgs e)
        {
            this.isCloseFrm = StateOfFormClose.Close;
            this.Close();
            new ExamInfo().Show(); // 跳转到考试信息界面
        }

        /// <summary>
        /// 进入按钮按下事件 - 改变背景
        /// </summary>
        private void enterBtn_MouseDown(object sender, MouseEventArgs e)
        {
            enterBtn.Image = BelvaRix.Properties.Resources.BitmapResource12();
        }

        /// <summary>
        /// 进入按钮抬起事件 - 恢复背景
        /// </summary>
        private void enterBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the image set in InitializeComponent, so a press and release toggle between
            // the two pictures.
            enterBtn.Image = BelvaRix.Properties.Resources.EnterButton();
        }

        /// <summary>
        /// 返回按钮按下事件 - 改变背景
        /// </summary>
        private void returnBtn_MouseDown(object sender, MouseEventArgs e)
        {
            returnBtn.Image = BelvaRix.Properties.Resources.BitmapResource14();
        }

        /// <summary>
        /// 返回按钮抬起事件 - 恢复背景
        /// </summary>
        private void returnBtn_MouseUp(object sender, MouseEventArgs e)
        {
            returnBtn.Image = BelvaRix.Properties.Resources.BitmapResource13();
        }

        private void KaoShengInfo_Load(object sender, EventArgs e)
        {
            // 调用调整窗体尺寸和位置的方法
            AdjustFormSizeAndPosition();
        }

        /// <summary>
        /// 调整窗体尺寸为铺满屏幕工作区，并重新定位报考界面
        /// </summary>
        private void AdjustFormSizeAndPosition()
        {
            // 使用屏幕工作区铺满显示器
            this.Location = new Point(0, 0);
            // WorkingArea is the primary display's desktop minus the taskbar. The panel is then
            // centred with integer division: in a 1920x1040 area, the 735x535 panel lands at
            // ((1920-735)/2, (1040-535)/2) = (592, 252).
            this.Size = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);

            // 将报考界面面板居中显示
            panelInfo.Location = new Point(
                (this.Width - panelInfo.Width) / 2,
                (this.Height - panelInfo.Height) / 2
            );
        }
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Exit, unlike the Close value used by the navigation buttons, is set without opening
            // a follow-up form.
            this.isCloseFrm = StateOfFormClose.Exit;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KaoShengInfo));
            this.enterBtn = new PictureBox();
            this.returnBtn = new PictureBox();
            this.panelButtons = new Panel();
            this.btnClose = new PictureBox();
            this.panelInfo = new Panel();
            this.lblTip = new Label();
            ((ISupportInitialize)this.enterBtn).BeginInit();
            ((ISupportInitialize)this.returnBtn).BeginInit();
            this.panelButtons.SuspendLayout();
            ((ISupportInitialize)this.btnClose).BeginInit();
            this.panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // enterBtn
            // 
            this.enterBtn.Cursor = Cursors.Hand;
            this.enterBtn.Image = BelvaRix.Properties.Resources.EnterButton();
            this.enterBtn.Location = new Point(148, 6);
            this.enterBtn.Name = Strings.StringTable.Get(58);
            this.enterBtn.Size = new Size(140, 47);
            this.enterBtn.SizeMode = PictureBoxSizeMode.AutoSize;
            this.enterBtn.TabIndex = 0;
            this.enterBtn.TabStop = false;
            this.enterBtn.Click += new EventHandler(this.enterBtn_Click);
            this.enterBtn.MouseDown += new MouseEventHandler(this.enterBtn_MouseDown);
            this.enterBtn.MouseUp += new MouseEventHandler(this.enterBtn_MouseUp);
            // 
            // returnBtn
            // 
            this.returnBtn.Cursor = Cursors.Hand;
            this.returnBtn.Image = BelvaRix.Properties.Resources.BitmapResource13();
            this.returnBtn.Location = new Point(1, 4);
            this.returnBtn.Name = Strings.StringTable.Get(692);
            this.returnBtn.Size = new Size(140, 47);
            this.returnBtn.SizeMode = PictureBoxSizeMode.AutoSize;
            this.returnBtn.TabIndex = 0;
            this.returnBtn.TabStop = false;
            this.returnBtn.Click += new EventHandler(this.returnBtn_Click);
            this.returnBtn.MouseDown += new MouseEventHandler(this.returnBtn_MouseDown);
            this.returnBtn.MouseUp += new MouseEventHandler(this.returnBtn_MouseUp);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.returnBtn);
            this.panelButtons.Controls.Add(this.enterBtn);
            this.panelButtons.Location = new Point(250, 437);
            this.panelButtons.Name = Strings.StringTable.Get(94);
            this.panelButtons.Size = new Size(290, 55);
            this.panelButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Image = BelvaRix.Properties.Resources.CloseButton();
            this.btnClose.Location = new Point(1010, 5);
            this.btnClose.Name = Strings.StringTable.Get(76);
            this.btnClose.Size = new Size(140, 47);
            this.btnClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnClose.TabIndex = 3;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = SystemColors.Control;
            this.panelInfo.BackgroundImage = BelvaRix.Properties.Resources.BitmapResource50();
            this.panelInfo.BorderStyle = BorderStyle.FixedSingle;
            this.panelInfo.Controls.Add(this.lblTip);
            this.panelInfo.Controls.Add(this.panelButtons);
            this.panelInfo.Location = new Point(259, 73);
            this.panelInfo.Name = Strings.StringTable.Get(110);
            this.panelInfo.Size = new Size(735, 535);
            this.panelInfo.TabIndex = 5;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new Font(Strings.StringTable.Get(18), 15.75F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblTip.ForeColor = Color.FromArgb(40, 40, 40);
            this.lblTip.Location = new Point(352, 182);
            this.lblTip.Name = Strings.StringTable.Get(870);
            this.lblTip.Size = new Size(202, 21);
            this.lblTip.TabIndex = 3;
            this.lblTip.Text = Strings.StringTable.Get(930);
            // 
            // KaoShengInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.BackColor = SystemColors.ActiveCaptionText;
            this.BackgroundImage = BelvaRix.Properties.Resources.KaoShengInfoBackground();
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1158, 625);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.Icon = (Icon)resources.GetObject(Strings.StringTable.Get(124));
            this.Name = Strings.StringTable.Get(4582);
            this.Text = Strings.StringTable.Get(168);
            this.Load += new EventHandler(this.KaoShengInfo_Load);
            ((ISupportInitialize)this.enterBtn).EndInit();
            ((ISupportInitialize)this.returnBtn).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            ((ISupportInitialize)this.btnClose).EndInit();
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
