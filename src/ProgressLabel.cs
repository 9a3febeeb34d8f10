/*
 * Builds a fixed-layout header control: a top strip with an icon and a caption, above a panel that
 * callers fill with labels. SetImage and SetText pass straight through to the icon and caption.
 * AddLabel puts a label on the lower panel, which is anchored on all four sides so it resizes with
 * the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelvaRix
{
    public class ProgressLabel : UserControl
    {
        private IContainer components;
        private Panel panel2;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label label1;

        public ProgressLabel()
        {
            InitializeComponent();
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
            panel1 = new Panel();
            panel2 = new Panel();
            label1 = new Label();
            pictureBox1 = new PictureBox();
            panel2.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.WhiteSmoke;
            panel1.Location = new Point(5, 33);
            panel1.Name = "panel1";
            panel1.Size = new Size(817, 36);
            panel1.TabIndex = 0;
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel2.BackColor = Color.Transparent;
            panel2.BackgroundImage = Properties.Resources.BitmapResource37();
            panel2.Controls.Add(label1);
            panel2.Controls.Add(pictureBox1);
            panel2.Location = new Point(5, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(817, 30);
            panel2.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            label1.Location = new Point(69, 7);
            label1.Name = "label1";
            label1.Size = new Size(59, 16);
            label1.TabIndex = 1;
            label1.Text = "当前位置：";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.BitmapResource20();
            pictureBox1.Location = new Point(8, -1);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(40, 32);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // ProgressLabel
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(panel1);
            Controls.Add(panel2);
            Name = "ProgressLabel";
            Size = new Size(828, 72);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
        public Image SetImage
        {
            set { pictureBox1.Image = value; }
            get { return pictureBox1.Image; }
        }

        public string SetText
        {
            set { label1.Text = value; }
            get { return label1.Text; }
        }

        public void AddLabel(Label lbl)
        {
            panel1.Controls.Add(lbl);
        }
    }
}
