/*
 * Shows a page in an embedded WebBrowser, built from the startTag and styleCss of a CreatePage
 * instance. The form load and both button handlers rebuild the same HTML and write it into the
 * browser document. Each build puts the style text in the {0} placeholder and an empty string in
 * {1}. When the top-level document finishes loading, every anchor element in it gets a LostFocus
 * handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;

namespace BelvaRix
{
    /// <summary>
    /// 练习界面
    /// </summary>
    public class ExamPageForm : Form
    {
        /// <summary>
        /// Created in the constructor before InitializeComponent, so it already exists when the
        /// Load event first reads it.
        /// </summary>
        private CreatePage practiceEngine;
        private string htmlContent = string.Empty;
        private IContainer components;
        private Panel panelMain;
        private WebBrowser webViewer;
        private Button submitBtn;
        private Button startBtn;
        
        /// <summary>
        /// 构造函数 - 初始化练习页面
        /// </summary>
        public ExamPageForm()
        {
            practiceEngine = new CreatePage();
            InitializeComponent();
        }

        /// <summary>
        /// 页面加载事件 - 初始化显示题目
        /// </summary>
        private void ExamPageForm_Load(object sender, EventArgs e)
        {
            // 初始化显示空白区域
            webViewer.Navigate("about:blank");
            
            // 准备HTML内容并显示
            htmlContent = practiceEngine.startTag.ToString();
            // Replace substitutes every occurrence of the literal marker, not only the first, so
            // all {0} slots in the template get the style text.
            htmlContent = htmlContent.Replace("{0}", practiceEngine.styleCss);
            // {1} is replaced with an empty string, so that slot renders empty in all three
            // handlers.
            htmlContent = htmlContent.Replace("{1}", "");
            
            // 显示HTML内容
            webViewer.Document.Write(htmlContent);
            webViewer.Refresh();
        }

        /// <summary>
        /// 开始练习按钮点击事件
        /// </summary>
        private void startBtn_Click(object sender, EventArgs e)
        {
            htmlContent = practiceEngine.startTag.ToString();
            htmlContent = htmlContent.Replace("{0}", practiceEngine.styleCss);
            htmlContent = htmlContent.Replace("{1}", "");
            
            // 显示HTML内容
            webViewer.Document.Write(htmlContent);
            webViewer.Refresh();
        }

        /// <summary>
        /// 提交答案按钮点击事件
        /// </summary>
        private void submitBtn_Click(object sender, EventArgs e)
        {
            htmlContent = practiceEngine.startTag.ToString();
            htmlContent = htmlContent.Replace("{0}", practiceEngine.styleCss);
            htmlContent = htmlContent.Replace("{1}", "");
            
            // 显示HTML内容
            webViewer.Document.Write(htmlContent);
            webViewer.Refresh();
        }

        /// <summary>
        /// WebBrowser文档加载完成事件 - 处理页面交互逻辑
        /// </summary>
        private void webViewer_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted also fires for frames inside the page, so comparing against the
            // browser's own Url limits the wiring to the top-level document.
            if (e.Url.ToString() != webViewer.Url.ToString())
            {
                return;
            }
            
            // The collection holds the anchors present when loading finished, so anchors that
            // script adds later get no LostFocus handler.
            HtmlElementCollection links = webViewer.Document.GetElementsByTagName("a");

            foreach (HtmlElement link in links)
            {
                link.LostFocus += new HtmlElementEventHandler(Link_LostFocus);
            }
        }

        /// <summary>
        /// 答题卡按钮失去焦点事件
        /// </summary>
        void Link_LostFocus(object sender, HtmlElementEventArgs e)
        {
            HtmlElement he = sender as HtmlElement;
            string answerIndex = he.Id;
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
            this.panelMain = new Panel();
            this.webViewer = new WebBrowser();
            this.submitBtn = new Button();
            this.startBtn = new Button();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.webViewer);
            this.panelMain.Location = new Point(12, 12);
            this.panelMain.Name = Strings.StringTable.Get(94);
            this.panelMain.Size = new Size(505, 343);
            this.panelMain.TabIndex = 0;
            // 
            // webViewer
            // 
            this.webViewer.Dock = DockStyle.Fill;
            this.webViewer.Location = new Point(0, 0);
            this.webViewer.MinimumSize = new Size(20, 20);
            this.webViewer.Name = Strings.StringTable.Get(500);
            this.webViewer.Size = new Size(505, 343);
            this.webViewer.TabIndex = 0;
            this.webViewer.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webViewer_DocumentCompleted);
            // 
            // submitBtn
            // 
            this.submitBtn.Location = new Point(420, 389);
            this.submitBtn.Name = Strings.StringTable.Get(4506);
            this.submitBtn.Size = new Size(75, 23);
            this.submitBtn.TabIndex = 1;
            this.submitBtn.Text = Strings.StringTable.Get(4524);
            this.submitBtn.UseVisualStyleBackColor = true;
            this.submitBtn.Click += new EventHandler(this.submitBtn_Click);
            // 
            // startBtn
            // 
            this.startBtn.Location = new Point(275, 389);
            this.startBtn.Name = Strings.StringTable.Get(4534);
            this.startBtn.Size = new Size(75, 23);
            this.startBtn.TabIndex = 1;
            this.startBtn.Text = Strings.StringTable.Get(4552);
            this.startBtn.UseVisualStyleBackColor = true;
            this.startBtn.Click += new EventHandler(this.startBtn_Click);
            // 
            // ExamPageForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(590, 537);
            this.Controls.Add(this.startBtn);
            this.Controls.Add(this.submitBtn);
            this.Controls.Add(this.panelMain);
            this.Name = Strings.StringTable.Get(4562);
            this.Text = Strings.StringTable.Get(4562);
            this.Load += new EventHandler(this.ExamPageForm_Load);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
