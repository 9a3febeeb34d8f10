/*
 * Makes a card-style button from one label that fills the whole control. The label's colour, image
 * and text are passed through as properties. A click on the label is raised again as btnClick,
 * with this control as the sender, so subscribers see the card rather than the inner label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelvaRix
{
    public class BtnCard : UserControl
    {
        #region 变量
        private IContainer components;
        private Label lblTB;
        /// <summary>
        /// Only stored here: nothing in this control reads it or changes it from its false default.
        /// </summary>
        public bool IsAnswered { get; set; } = false;
        #endregion

        #region 事件
        public event EventHandler btnClick;
        #endregion

        #region 属性
        public Color BottomColor
        {
            get { return lblTB.BackColor; }
            set { lblTB.BackColor = value; }
        }

        public Image SetImage
        {
            get { return lblTB.Image; }
            set { lblTB.Image = value; }
        }

        public string SetText
        {
            get { return lblTB.Text; }
            set { lblTB.Text = value; }
        }
        #endregion

        #region 构造函数
        public BtnCard()
        {
            InitializeComponent();
        }
        #endregion

        #region 函数
        private void lblTB_Click(object sender, EventArgs e)
        {
            // btnClick is null when no handler is attached, so the check avoids invoking it then.
            if (btnClick != null)    //触发该事件
                btnClick(this, new EventArgs());    //这里触发鼠标点击的时候调用该事件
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
            this.lblTB = new Label();
            this.SuspendLayout();
            // 
            // lblTB
            // 
            this.lblTB.BackColor = Color.Transparent;
            this.lblTB.Cursor = Cursors.Hand;
            this.lblTB.Dock = DockStyle.Fill;
            this.lblTB.Font = new Font(Strings.StringTable.Get(18), 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblTB.ForeColor = Color.Black;
            this.lblTB.Image = BelvaRix.Properties.Resources.BitmapResource42();
            this.lblTB.Location = new Point(0, 0);
            this.lblTB.Name = Strings.StringTable.Get(4610);
            this.lblTB.Size = new Size(36, 40);
            this.lblTB.TabIndex = 2;
            this.lblTB.Text = Strings.StringTable.Get(4632);
            this.lblTB.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTB.Click += new EventHandler(this.lblTB_Click);
            // 
            // BtnCard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblTB);
            this.Name = Strings.StringTable.Get(4640);
            this.Size = new Size(36, 40);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
