// Stand-in for the Infragistics library (Infragistics.Win enums), which can't be had here:
// the values the project's code names.
namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default = 0, True = 1, False = 2 }
    public enum HAlign { Default = 0, Left, Center, Right }
    public enum VAlign { Default = 0, Top, Middle, Bottom }
    public enum UIElementBorderStyle { Default = 0, None, Solid, Dashed, Dotted, Inset, InsetSoft, Raised, RaisedSoft, Rounded1, Rounded4, Etched }
    public enum UIElementButtonStyle { Default = 0, Flat, Button, Button3D, Borderless, PopupBorderless, WindowsXPCommandButton, Office2007RibbonButton }
    public enum Alpha { Default = 0, Opaque, Transparent, UseAlphaLevel }
    public enum DropDownStyle { Default = 0, DropDown, DropDownList }
    public enum AutoSuggestFilterMode { Default = 0, StartsWith, Contains }
    public enum AutoCompleteMode { Default = 0, None, Append, Suggest, SuggestAppend }
    public enum TextTrimming { Default = 0, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum HeaderStyle { Default = 0, Standard, WindowsXPCommand, XPThemed, Office2007 }
    public enum GradientStyle { Default = 0, None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal, Elliptical, Rectangular, Circular }
    public enum GradientAlignment { Default = 0, Element, Client, Form, Container }
    public enum ImageBackgroundStyle { Default = 0, Centered, Stretched, Tiled }
    public enum ImageBackgroundOrigin { Default = 0, Element, Client, Form, Container }
    public enum ShowInkButton { Default = 0, Never, WhenInkAvailable, Always }
    public enum TextRenderingMode { Default = 0, GDI, GDIPlus }
    public enum EmbeddableElementDisplayStyle { Default = 0, Standard, Office2000, OfficeXP, Office2003, WindowsVista }
}
