// Stand-in for a browser engine's document model (see WebBrowser.cs): an element with its
// attributes as written, found by tag and id, with handlers raised through FireEvent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Mono.WebBrowser.DOM;

#pragma warning disable 67 // events of the interface that this engine never raises

namespace Mono.WebKit
{
    /// <summary>Markup kept as written that is no element: a comment, a declaration or a stray end tag.</summary>
    internal class Markup
    {
        internal string Text;
    }

    internal class Element : IElement
    {
        internal readonly string Tag;
        internal readonly List<string[]> Attributes = new List<string[]>();
        /// <summary>The start tag as written; null once an attribute has been set.</summary>
        internal string StartTag;
        internal string EndTag = "";
        /// <summary>Text as written (string), Markup and Element, in order.</summary>
        internal readonly List<object> Nodes = new List<object>();
        internal Element ParentElement;
        internal Document Page;
        private readonly Dictionary<string, NodeEventHandler> handlers = new Dictionary<string, NodeEventHandler>();

        internal Element(string tag, string startTag)
        {
            Tag = tag;
            StartTag = startTag;
        }

        public string GetAttribute(string name)
        {
            string[] attribute = Attributes.Find(a => string.Equals(a[0], name, StringComparison.OrdinalIgnoreCase));
            return attribute == null ? "" : attribute[1];
        }

        public bool HasAttribute(string name)
        {
            return Attributes.Exists(a => string.Equals(a[0], name, StringComparison.OrdinalIgnoreCase));
        }

        public void SetAttribute(string name, string value)
        {
            string[] attribute = Attributes.Find(a => string.Equals(a[0], name, StringComparison.OrdinalIgnoreCase));
            if (attribute == null)
            {
                Attributes.Add(new string[] { name, value });
            }
            else
            {
                attribute[1] = value;
            }
            StartTag = null;
        }

        public string Style
        {
            get { return GetAttribute("style"); }
            set { SetAttribute("style", value); }
        }

        public string TagName { get { return Tag.ToUpperInvariant(); } }

        public string OuterHTML
        {
            get
            {
                StringBuilder html = new StringBuilder();
                if (StartTag != null)
                {
                    html.Append(StartTag);
                }
                else
                {
                    html.Append('<').Append(Tag);
                    foreach (string[] attribute in Attributes)
                    {
                        html.Append(' ').Append(attribute[0]).Append("=\"").Append(WebUtility.HtmlEncode(attribute[1])).Append('"');
                    }
                    html.Append('>');
                }
                foreach (object child in Nodes)
                {
                    Element element = child as Element;
                    Markup markup = child as Markup;
                    html.Append(element != null ? element.OuterHTML : markup != null ? markup.Text : (string)child);
                }
                return html.Append(EndTag).ToString();
            }
            // Setting OuterHTML throws here, where a browser replaces the element with the parsed
            // markup.
            set { throw new NotSupportedException(); }
        }

        public string InnerText
        {
            get
            {
                StringBuilder text = new StringBuilder();
                foreach (object child in Nodes)
                {
                    Element element = child as Element;
                    // The text is only the decoded text nodes joined, skipping script, style and
                    // Markup. A browser's innerText depends on rendering: it adds line breaks for
                    // block elements and leaves out hidden text.
                    if (element != null && element.Tag != "script" && element.Tag != "style")
                    {
                        text.Append(element.InnerText);
                    }
                    else if (child is string)
                    {
                        text.Append(WebUtility.HtmlDecode((string)child));
                    }
                }
                return text.ToString();
            }
            set { throw new NotSupportedException(); }
        }

        public IElementCollection GetElementsByTagName(string name)
        {
            ElementList found = new ElementList();
            Collect(e => name == "*" || string.Equals(e.Tag, name, StringComparison.OrdinalIgnoreCase), found);
            return found;
        }

        internal void Collect(Predicate<Element> match, ElementList found)
        {
            foreach (object child in Nodes)
            {
                Element element = child as Element;
                if (element != null)
                {
                    if (match(element))
                    {
                        found.Add(element);
                    }
                    element.Collect(match, found);
                }
            }
        }

        public void FireEvent(string eventName)
        {
            NodeEventHandler handler;
            // Only this element's own handler runs. In a browser DOM, a bubbling event such as
            // click also reaches the handlers of the element's ancestors.
            if (handlers.TryGetValue(EventKey(eventName), out handler))
            {
                handler(this, new NodeEventArgs(this));
            }
        }

        private static string EventKey(string name)
        {
            name = name.ToLowerInvariant();
            return name.StartsWith("on") ? name.Substring(2) : name;
        }

        private void On(string name, NodeEventHandler handler)
        {
            NodeEventHandler current;
            handlers.TryGetValue(name, out current);
            handlers[name] = current + handler;
        }

        private void Off(string name, NodeEventHandler handler)
        {
            NodeEventHandler current;
            if (handlers.TryGetValue(name, out current))
            {
                handlers[name] = current - handler;
            }
        }

        public event NodeEventHandler Click { add { On("click", value); } remove { Off("click", value); } }
        public event NodeEventHandler DoubleClick { add { On("dblclick", value); } remove { Off("dblclick", value); } }
        public event NodeEventHandler KeyDown { add { On("keydown", value); } remove { Off("keydown", value); } }
        public event NodeEventHandler KeyPress { add { On("keypress", value); } remove { Off("keypress", value); } }
        public event NodeEventHandler KeyUp { add { On("keyup", value); } remove { Off("keyup", value); } }
        public event NodeEventHandler MouseDown { add { On("mousedown", value); } remove { Off("mousedown", value); } }
        public event NodeEventHandler MouseEnter { add { On("mouseenter", value); } remove { Off("mouseenter", value); } }
        public event NodeEventHandler MouseLeave { add { On("mouseleave", value); } remove { Off("mouseleave", value); } }
        public event NodeEventHandler MouseMove { add { On("mousemove", value); } remove { Off("mousemove", value); } }
        public event NodeEventHandler MouseOver { add { On("mouseover", value); } remove { Off("mouseover", value); } }
        public event NodeEventHandler MouseUp { add { On("mouseup", value); } remove { Off("mouseup", value); } }
        public event NodeEventHandler OnBlur { add { On("blur", value); } remove { Off("blur", value); } }
        public event NodeEventHandler OnFocus { add { On("focus", value); } remove { Off("focus", value); } }

        public void Blur() { FireEvent("blur"); }
        public void Focus() { FireEvent("focus"); }
        public IDocument Owner { get { return Page; } }
        public INode Parent { get { return ParentElement; } }

        /// <summary>
        /// The tree cannot change: each DOM mutation method throws here, where a browser inserts,
        /// removes or replaces nodes.
        /// </summary>
        public IElement AppendChild(IElement child) { throw new NotSupportedException(); }
        public INode AppendChild(INode child) { throw new NotSupportedException(); }
        public INode InsertBefore(INode newChild, INode refChild) { throw new NotSupportedException(); }
        public INode RemoveChild(INode child) { throw new NotSupportedException(); }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw new NotSupportedException(); }
        public void AttachEventHandler(string eventName, Delegate handler) { throw new NotSupportedException(); }
        public void AttachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, Delegate handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void ScrollIntoView(bool alignWithTop) { throw new NotSupportedException(); }
        public IntPtr AccessibleObject { get { throw new NotSupportedException(); } }
        IAttributeCollection INode.Attributes { get { throw new NotSupportedException(); } }
        public INodeList ChildNodes { get { throw new NotSupportedException(); } }
        public INode FirstChild { get { throw new NotSupportedException(); } }
        public INode LastChild { get { throw new NotSupportedException(); } }
        public string LocalName { get { throw new NotSupportedException(); } }
        public INode Next { get { throw new NotSupportedException(); } }
        public INode Previous { get { throw new NotSupportedException(); } }
        public NodeType Type { get { throw new NotSupportedException(); } }
        public string Value { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection All { get { throw new NotSupportedException(); } }
        public IElementCollection Children { get { throw new NotSupportedException(); } }
        /// <summary>
        /// Sizes and offsets throw here, where a browser measures the rendered box.
        /// </summary>
        public int ClientHeight { get { throw new NotSupportedException(); } }
        public int ClientWidth { get { throw new NotSupportedException(); } }
        public Stream ContentStream { get { throw new NotSupportedException(); } }
        public bool Disabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        /// <summary>
        /// InnerHTML throws both ways, where a browser returns the child markup or replaces the
        /// children.
        /// </summary>
        public string InnerHTML { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int OffsetHeight { get { throw new NotSupportedException(); } }
        public int OffsetLeft { get { throw new NotSupportedException(); } }
        public IElement OffsetParent { get { throw new NotSupportedException(); } }
        public int OffsetTop { get { throw new NotSupportedException(); } }
        public int OffsetWidth { get { throw new NotSupportedException(); } }
        public string OuterText { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int ScrollHeight { get { throw new NotSupportedException(); } }
        public int ScrollLeft { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int ScrollTop { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int ScrollWidth { get { throw new NotSupportedException(); } }
        public int TabIndex { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
    }
}
