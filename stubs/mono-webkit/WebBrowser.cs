// Stand-in for a browser engine, which Debian's Mono does not ship. Mono's WebBrowser control
// loads it when MONO_BROWSER_ENGINE=webkit. It keeps what is written into a page as elements
// with their attributes, raises the load events in a browser's order and shows the page's text;
// it runs no scripts and does no CSS or layout.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

#pragma warning disable 67 // events of the interface that this engine never raises

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        // Set at once on each load, so that a page is usable before its LoadFinished arrives.
        private static readonly FieldInfo documentReady = typeof(WebBrowserBase).GetField("documentReady", BindingFlags.Instance | BindingFlags.NonPublic);
        private Control control;
        private Label view;
        private Document document;
        private int loads;

        /// <summary>
        /// Width and height are ignored, and the label fills the control.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height)
        {
            control = Control.FromHandle(handle);
            view = new Label { Dock = DockStyle.Fill, BackColor = Color.White };
            control.Controls.Add(view);
            return true;
        }

        public void Go(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                uri = new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory), url);
            }
            document = new Document(this, uri.ToString());
            StartLoad();
        }

        public void Go(string url, LoadFlags flags)
        {
            // The flags are ignored.
            Go(url);
        }

        public void Reload()
        {
            if (document != null)
            {
                StartLoad();
            }
        }

        public void Reload(ReloadOption option)
        {
            // The option is ignored; every reload raises the same events again.
            Reload();
        }

        /// <summary>
        /// Raises LoadStarted and LoadCommited now and LoadFinished once the caller's handler has
        /// run; a later load drops the LoadFinished of an earlier one.
        /// </summary>
        private void StartLoad()
        {
            int load = ++loads;
            Document page = document;
            page.IsOpen = true;
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(page.Url, ""));
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(page.Url));
            documentReady.SetValue(control, true);
            ShowPage();
            control.BeginInvoke(new MethodInvoker(delegate
            {
                if (load != loads)
                {
                    return;
                }
                page.IsOpen = false;
                LoadFinished?.Invoke(this, new LoadFinishedEventArgs(page.Url));
            }));
        }

        internal void ShowPage()
        {
            view.Text = document.InnerText;
        }

        public IDocument Document { get { return document; } }
        public bool Initialized { get { return true; } }
        public INavigation Navigation { get { return this; } }
        /// <summary>
        /// Offline is always false, and setting it does nothing.
        /// </summary>
        public bool Offline { get { return false; } set { } }
        public IWindow Window { get { throw new NotSupportedException(); } }
        /// <summary>
        /// No history is kept: CanGoBack, CanGoForward, HistoryCount, Back and Forward always
        /// report nothing to move to, where a browser steps through the pages it has visited.
        /// </summary>
        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }

        public void Activate() { }
        public void Deactivate() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Resize(int width, int height) { }
        public void Shutdown() { }
        /// <summary>
        /// Stop does nothing, so a posted LoadFinished still arrives.
        /// </summary>
        public void Stop() { }
        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void ExecuteScript(string script) { throw new NotSupportedException(); }
        public void Render(byte[] data) { throw new NotSupportedException(); }
        public void Render(string html) { throw new NotSupportedException(); }
        public void Render(string html, string uri, string contentType) { throw new NotSupportedException(); }
        public void Go(int index) { throw new NotSupportedException(); }
        public void Go(int index, bool relative) { throw new NotSupportedException(); }
        public void Home() { throw new NotSupportedException(); }

        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event LoadStartedEventHandler LoadStarted;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;
    }
}
