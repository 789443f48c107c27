/*
 * Shows a tool tip for a control based on the UI element under the mouse. On each mouse move the
 * handler walks from the hit element up through its parents until the subclass's PrepareToolTip
 * accepts one, then enables or disables the control's tool tip. The element that produced the tip
 * is remembered, so further moves within it change nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;

public abstract class UltraToolTipContextHelperBase : IDisposable
{
    private UltraControlBase _control;
    private UltraToolTipManager _toolTipManager;
    private UIElement lastElement;

    /// <summary>
    /// Fills toolTipInfo for element and returns true to show it; false makes the walk try the
    /// element's parent.
    /// </summary>
    protected abstract bool PrepareToolTip(UIElement element, UltraToolTipInfo toolTipInfo);

    public UltraToolTipContextHelperBase(UltraControlBase control, UltraToolTipManager toolTipManager)
    {
        if (control == null) throw new ArgumentNullException("control");
        if (toolTipManager == null) throw new ArgumentNullException("toolTipManager");

        _control = control;
        _toolTipManager = toolTipManager;

        HookControlEvents();
    }

    protected virtual void HookControlEvents()
    {
        _control.MouseMove += new MouseEventHandler(_control_MouseMove);
        _control.MouseLeave += new EventHandler(_control_MouseLeave);
    }

    protected virtual void UnHookControlEvents()
    {
        _control.MouseMove -= new MouseEventHandler(_control_MouseMove);
        _control.MouseLeave -= new EventHandler(_control_MouseLeave);
    }

    protected UltraControlBase Control { get { return this._control; } }
    UltraToolTipInfo GetToolTipInfo()
    {
        return _toolTipManager.GetUltraToolTip(_control);
    }

    void _control_MouseMove(object sender, MouseEventArgs e)
    {
        UIElement elem = null;

        var fireBeforeToolTipDisplayed = false;

        elem = _control.MainUIElement.ElementFromPoint(new Point(e.X, e.Y));

        var ztti = GetToolTipInfo();

        //Walk up from the element under the mouse until one of them provides a tool tip.
        while (elem != null && !fireBeforeToolTipDisplayed)
        {
            // Reaching the element already showing a tip ends early, so moving within it or its
            // children leaves the visible tip untouched.
            if (elem == lastElement)
                return;

            fireBeforeToolTipDisplayed = PrepareToolTip(elem, ztti);

            if (!fireBeforeToolTipDisplayed)
                elem = elem.Parent;
        }

        if (fireBeforeToolTipDisplayed)
        {
            // Hiding first lets the new element's tip replace the previous one.
            if (elem != lastElement)
                _toolTipManager.HideToolTip();
            ztti.Enabled = DefaultableBoolean.True;
        }
        else
        {
            _toolTipManager.HideToolTip();
            ztti.Enabled = DefaultableBoolean.False;
        }

        // Stays null when nothing provided a tip, so the next move walks the full chain again.
        lastElement = elem;

    }

    void _control_MouseLeave(object sender, EventArgs e)
    {
        var info = GetToolTipInfo();
        _toolTipManager.HideToolTip();
        info.Enabled = DefaultableBoolean.False;
        // Clearing it lets re-entering the same element show its tip again.
        lastElement = null;
    }

    public void Dispose()
    {
        UnHookControlEvents();
    }
}
