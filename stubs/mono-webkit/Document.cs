// Stand-in for a browser engine's document model (see WebBrowser.cs): a page as written, read
// into elements by a small tolerant HTML reader.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Mono.WebBrowser.DOM;

#pragma warning disable 67 // events of the interface that this engine never raises

namespace Mono.WebKit
{
    internal class Document : Element, IDocument
    {
        private readonly WebBrowser browser;
        private readonly StringBuilder source = new StringBuilder();
        /// <summary>Open while loading; a write to a closed page starts it anew, as in a browser.</summary>
        internal bool IsOpen;

        internal Document(WebBrowser browser, string url) : base("html", "")
        {
            this.browser = browser;
            Url = url;
            Page = this;
        }

        public string Url { get; private set; }

        public void Write(string text)
        {
            if (!IsOpen)
            {
                source.Length = 0;
                IsOpen = true;
            }
            source.Append(text);
            Parser.Read(source.ToString(), this);
            browser.ShowPage();
        }

        public IElement GetElementById(string id)
        {
            ElementList found = new ElementList();
            Collect(e => e.GetAttribute("id") == id, found);
            return found.Count == 0 ? null : (IElement)found[0];
        }

        /// <summary>The page's html element, or the page itself when what was written has none.</summary>
        public IElement DocumentElement
        {
            get
            {
                // A browser always builds an html root, even when the markup has none. This stub
                // returns the page itself unless exactly one element sits at the top level and its
                // tag is html.
                List<object> elements = Nodes.FindAll(n => n is Element);
                Element html = elements.Count == 1 ? (Element)elements[0] : null;
                return html != null && html.Tag == "html" ? html : this;
            }
        }

        /// <summary>
        /// From here on, members throw NotSupportedException in this stub. A browser engine's
        /// document creates elements and attributes, runs scripts and reports the page's body,
        /// title, forms and links.
        /// </summary>
        public IAttribute CreateAttribute(string name) { throw new NotSupportedException(); }
        public IElement CreateElement(string tagName) { throw new NotSupportedException(); }
        public IElement GetElement(int x, int y) { throw new NotSupportedException(); }
        public string InvokeScript(string script) { throw new NotSupportedException(); }
        public IElement Active { get { throw new NotSupportedException(); } }
        public string ActiveLinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection Anchors { get { throw new NotSupportedException(); } }
        public IElementCollection Applets { get { throw new NotSupportedException(); } }
        public string BackColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string Background { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElement Body { get { throw new NotSupportedException(); } }
        public string Charset { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string Cookie { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IDocumentType DocType { get { throw new NotSupportedException(); } }
        public string Domain { get { throw new NotSupportedException(); } }
        public string ForeColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection Forms { get { throw new NotSupportedException(); } }
        public IElementCollection Images { get { throw new NotSupportedException(); } }
        public IDOMImplementation Implementation { get { throw new NotSupportedException(); } }
        public string LinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection Links { get { throw new NotSupportedException(); } }
        public IStylesheetList Stylesheets { get { throw new NotSupportedException(); } }
        public string Title { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string VisitedLinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IWindow Window { get { throw new NotSupportedException(); } }
        public event EventHandler LoadStopped;
    }

    internal class ElementList : ArrayList, IElementCollection
    {
        IElement IElementCollection.this[int index] { get { return (IElement)this[index]; } set { this[index] = value; } }
        INode INodeList.this[int index] { get { return (INode)this[index]; } set { this[index] = value; } }
    }

    /// <summary>Reads HTML into elements, keeping every part as written.</summary>
    internal static class Parser
    {
        private static readonly HashSet<string> Empty = new HashSet<string> { "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source", "wbr" };
        private static readonly HashSet<string> RawText = new HashSet<string> { "script", "style", "textarea", "title" };

        internal static void Read(string html, Document page)
        {
            page.Nodes.Clear();
            List<Element> open = new List<Element> { page };
            int text = 0;
            int i = 0;
            while ((i = html.IndexOf('<', i)) >= 0 && i + 1 < html.Length)
            {
                char c = html[i + 1];
                bool endTag = c == '/' && i + 2 < html.Length && char.IsLetter(html[i + 2]);
                if (!char.IsLetter(c) && !endTag && c != '!' && c != '?')
                {
                    i++;
                    continue;
                }
                Element current = open[open.Count - 1];
                if (i > text)
                {
                    current.Nodes.Add(html.Substring(text, i - text));
                }
                int end;
                if (char.IsLetter(c))
                {
                    end = StartTag(html, i, page, open);
                }
                else if (endTag)
                {
                    end = Close(html, i, html.IndexOf('>', i), open);
                }
                else
                {
                    end = c == '!' && string.CompareOrdinal(html, i, "<!--", 0, 4) == 0 ? Skip(html, html.IndexOf("-->", i + 4, StringComparison.Ordinal), 3) : Skip(html, html.IndexOf('>', i), 1);
                    current.Nodes.Add(new Markup { Text = html.Substring(i, end - i) });
                }
                text = i = end;
            }
            if (text < html.Length)
            {
                open[open.Count - 1].Nodes.Add(html.Substring(text));
            }
        }

        private static int Skip(string html, int found, int length)
        {
            return found < 0 ? html.Length : found + length;
        }

        /// <summary>Reads the start tag at i and, for raw text, its content and end tag; returns where it ends.</summary>
        private static int StartTag(string html, int i, Document page, List<Element> open)
        {
            int p = i + 1;
            while (p < html.Length && !char.IsWhiteSpace(html[p]) && html[p] != '>' && html[p] != '/')
            {
                p++;
            }
            string tag = html.Substring(i + 1, p - i - 1).ToLowerInvariant();
            List<string[]> attributes = new List<string[]>();
            bool selfClosing = false;
            while (p < html.Length)
            {
                char c = html[p];
                if (c == '>')
                {
                    p++;
                    break;
                }
                if (char.IsWhiteSpace(c) || c == '/')
                {
                    selfClosing = c == '/';
                    p++;
                    continue;
                }
                int start = p;
                while (p < html.Length && !char.IsWhiteSpace(html[p]) && html[p] != '=' && html[p] != '>' && html[p] != '/')
                {
                    p++;
                }
                string name = html.Substring(start, p - start);
                string value = "";
                while (p < html.Length && char.IsWhiteSpace(html[p]))
                {
                    p++;
                }
                if (p < html.Length && html[p] == '=')
                {
                    p++;
                    while (p < html.Length && char.IsWhiteSpace(html[p]))
                    {
                        p++;
                    }
                    if (p < html.Length && (html[p] == '"' || html[p] == '\''))
                    {
                        int close = Skip(html, html.IndexOf(html[p], p + 1), 0);
                        value = html.Substring(p + 1, Math.Max(close - p - 1, 0));
                        p = Math.Min(close + 1, html.Length);
                    }
                    else
                    {
                        start = p;
                        while (p < html.Length && !char.IsWhiteSpace(html[p]) && html[p] != '>')
                        {
                            p++;
                        }
                        value = html.Substring(start, p - start);
                    }
                }
                if (name.Length > 0)
                {
                    attributes.Add(new string[] { name, WebUtility.HtmlDecode(value) });
                }
            }
            Element parent = open[open.Count - 1];
            Element element = new Element(tag, html.Substring(i, p - i)) { ParentElement = parent, Page = page };
            element.Attributes.AddRange(attributes);
            parent.Nodes.Add(element);
            if (Empty.Contains(tag) || selfClosing)
            {
                return p;
            }
            // A browser's parser closes some elements by itself, such as an open p when a div
            // starts. This reader keeps every element that is not empty open until an end tag
            // names it or the text ends.
            open.Add(element);
            if (!RawText.Contains(tag))
            {
                return p;
            }
            int endTag = html.IndexOf("</" + tag, p, StringComparison.OrdinalIgnoreCase);
            if (endTag < 0)
            {
                endTag = html.Length;
            }
            if (endTag > p)
            {
                element.Nodes.Add(html.Substring(p, endTag - p));
            }
            return endTag == html.Length ? endTag : Close(html, endTag, html.IndexOf('>', endTag), open);
        }

        /// <summary>Closes the open element that the end tag at i names, and those inside it.</summary>
        private static int Close(string html, int i, int gt, List<Element> open)
        {
            int end = Skip(html, gt, 1);
            string raw = html.Substring(i, end - i);
            string tag = raw.Substring(2).TrimEnd('>').Trim().ToLowerInvariant();
            int k = open.FindLastIndex(e => e.Tag == tag);
            if (k < 1)
            {
                open[open.Count - 1].Nodes.Add(new Markup { Text = raw });
                return end;
            }
            open[k].EndTag = raw;
            open.RemoveRange(k, open.Count - k);
            return end;
        }
    }
}
