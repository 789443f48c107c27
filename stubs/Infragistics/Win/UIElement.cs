// Stand-in for the Infragistics library (Infragistics.Win UI elements), which can't be had here:
// a small tree of rectangles over a control, each tied to the object it shows (its context).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class UIElementsCollection : List<UIElement>
    {
    }

    /// <summary>A rectangle of a control showing one object of its model (a cell, a header, a button ...).</summary>
    public class UIElement
    {
        private readonly UIElementsCollection childElements = new UIElementsCollection();

        public UIElement(UIElement parent) { Parent = parent; }
        public UIElement(UIElement parent, object context) { Parent = parent; Context = context; }

        public UIElement Parent { get; protected set; }
        public virtual Rectangle Rect { get; set; }
        public Rectangle RectInsideBorders { get { return Rect; } }
        /// <summary>The object this element shows (null: that of its parent).</summary>
        public object Context { get; protected set; }
        public UIElementsCollection ChildElements { get { return childElements; } }
        public virtual Control Control { get { return Parent == null ? null : Parent.Control; } }
        public bool Enabled { get; set; } = true;

        /// <summary>The nearest context (here or above) of the given type.</summary>
        public virtual object GetContext(Type type)
        {
            for (UIElement e = this; e != null; e = e.Parent)
                if (e.Context != null && (type == null || type.IsInstanceOfType(e.Context))) return e.Context;
            return null;
        }

        public object GetContext() { return GetContext(null); }

        /// <summary>Lets a subclass (re)build its children before a search; the default keeps them.</summary>
        protected virtual void PositionChildElements() { }

        /// <summary>The deepest element under the point, or null when the point is outside.</summary>
        public virtual UIElement ElementFromPoint(Point point)
        {
            if (!Rect.Contains(point)) return null;
            PositionChildElements();
            for (int i = childElements.Count - 1; i >= 0; i--)
            {
                UIElement hit = childElements[i].ElementFromPoint(point);
                if (hit != null) return hit;
            }
            return this;
        }

        /// <summary>The first element below this one of the given type.</summary>
        public UIElement GetDescendant(Type type)
        {
            PositionChildElements();
            foreach (UIElement c in childElements)
            {
                if (type.IsInstanceOfType(c)) return c;
                UIElement d = c.GetDescendant(type);
                if (d != null) return d;
            }
            return null;
        }

        public UIElement GetAncestor(Type type)
        {
            for (UIElement e = Parent; e != null; e = e.Parent)
                if (type.IsInstanceOfType(e)) return e;
            return null;
        }

        public virtual void Invalidate() { Control?.Invalidate(Rect); }
        public virtual void DirtyChildElements() { childElements.Clear(); }
    }

    /// <summary>The element covering a whole control.</summary>
    public class ControlUIElementBase : UIElement
    {
        private readonly Control control;
        public ControlUIElementBase(Control control, object context) : base(null, context) { this.control = control; }
        public override Control Control { get { return control; } }
        public override Rectangle Rect { get { return control == null ? Rectangle.Empty : control.ClientRectangle; } set { } }
    }

    /// <summary>A clickable button element with text and image, added by creation filters.</summary>
    public class ImageAndTextButtonUIElement : UIElement
    {
        public ImageAndTextButtonUIElement(UIElement parent) : base(parent) { }
        public string Text { get; set; }
        public Image Image { get; set; }
        public AppearanceBase Appearance { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public event UIElementEventHandler ElementClick;
        /// <summary>Raised by the control that hosts the element when the element is clicked.</summary>
        public void PerformClick() { ElementClick?.Invoke(this, new UIElementEventArgs(this)); }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; private set; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    /// <summary>Hooks into the making of a control's elements.</summary>
    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);
        bool BeforeCreateChildElements(UIElement parent);
    }

    public interface IUIElementDrawFilter
    {
    }
}
