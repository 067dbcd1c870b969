// Stand-in for Telerik UI for WinForms (Telerik.WinControls.dll), written over plain WinForms controls.
// This file: the element tree (elements that keep the values the program gives them and hand
// them to the control that owns them), enums, themes, localisation and the imported namespaces.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls
{
    public enum ValueResetFlags { Local = 1 }

    public enum ElementVisibility { Visible, Collapsed }

    public enum GradientStyles { Solid, Linear }

    public enum RadDropDownStyle { DropDown, DropDownList }

    /// <summary>Key of a value kept by an element (BackColor, DrawFill, ...).</summary>
    public sealed class RadProperty
    {
        public string Name { get; }

        internal RadProperty(string szName)
        {
            Name = szName;
        }
    }

    /// <summary>An element keeps its values by key; a reset drops the local value, and each change tells the owner control.</summary>
    public class RadElement
    {
        private readonly Dictionary<RadProperty, object> dicValues = new Dictionary<RadProperty, object>();
        private static readonly RadProperty VisibilityProperty = new RadProperty("Visibility");
        private static readonly RadProperty EnabledProperty = new RadProperty("Enabled");
        private static readonly RadProperty TextProperty = new RadProperty("Text");

        /// <summary>Called after any value of this element changed.</summary>
        internal event EventHandler Changed;

        public string Name { get; set; }
        public bool AutoSize { get; set; } = true;
        public bool StretchHorizontally { get; set; }
        private Size minSize, maxSize;

        public Size MinSize
        {
            get { return minSize; }
            set { minSize = value; OnChanged(); }
        }

        public Size MaxSize
        {
            get { return maxSize; }
            set { maxSize = value; OnChanged(); }
        }

        public Point Location { get; set; }

        private Size size;
        public Size Size
        {
            get { return size; }
            set { size = value; OnChanged(); }
        }

        public ElementVisibility Visibility
        {
            get { return (ElementVisibility)GetValue(VisibilityProperty, ElementVisibility.Visible); }
            set { SetValue(VisibilityProperty, value); }
        }

        public bool Enabled
        {
            get { return (bool)GetValue(EnabledProperty, true); }
            set { SetValue(EnabledProperty, value); }
        }

        internal string TextValue
        {
            get { return (string)GetValue(TextProperty, ""); }
            set { SetValue(TextProperty, value ?? ""); }
        }

        public RadElementCollection Children { get; } = new RadElementCollection();

        internal object GetValue(RadProperty prop, object objDefault)
        {
            object obj;
            return dicValues.TryGetValue(prop, out obj) ? obj : objDefault;
        }

        internal bool HasLocalValue(RadProperty prop)
        {
            return dicValues.ContainsKey(prop);
        }

        internal void SetValue(RadProperty prop, object value)
        {
            dicValues[prop] = value;
            OnChanged();
        }

        /// <summary>
        /// The flags are ignored: a reset drops the local value, the only kind of value kept here,
        /// while Telerik also keeps theme and style values that a local reset leaves in place.
        /// </summary>
        public void ResetValue(RadProperty prop, ValueResetFlags flags)
        {
            if (dicValues.Remove(prop))
            {
                OnChanged();
            }
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = new RadProperty("BackColor");
        public static readonly RadProperty ForeColorProperty = new RadProperty("ForeColor");
        internal static readonly RadProperty FontProperty = new RadProperty("Font");

        /// <summary>Values shown while no local value is set.</summary>
        internal Color DefaultBackColor = Color.Empty;
        internal Color DefaultForeColor = Color.Empty;
        internal Font DefaultFont = Control.DefaultFont;

        public Color BackColor
        {
            get { return (Color)GetValue(BackColorProperty, DefaultBackColor); }
            set { SetValue(BackColorProperty, value); }
        }

        public Color ForeColor
        {
            get { return (Color)GetValue(ForeColorProperty, DefaultForeColor); }
            set { SetValue(ForeColorProperty, value); }
        }

        public Font Font
        {
            get { return (Font)GetValue(FontProperty, DefaultFont); }
            set { SetValue(FontProperty, value); }
        }

        public TextRenderingHint TextRenderingHint { get; set; }
        public TextRenderingHint DisabledTextRenderingHint { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
    }

    /// <summary>An element with text and a click, such as a menu item or a tab.</summary>
    public class RadItem : LightVisualElement
    {
        public event EventHandler Click;

        public string Text
        {
            get { return TextValue; }
            set { TextValue = value; }
        }

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RadElementCollection : IEnumerable<RadElement>
    {
        private readonly List<RadElement> lstItems = new List<RadElement>();

        /// <summary>Called with each element inserted.</summary>
        internal event Action<RadElement> Inserted;

        public void Insert(int index, RadElement element)
        {
            lstItems.Insert(index, element);
            Inserted?.Invoke(element);
        }

        public IEnumerator<RadElement> GetEnumerator() => lstItems.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => lstItems.GetEnumerator();
    }

    public class RadItemOwnerCollection : List<RadItem>
    {
    }

    public class RootRadElement : RadElement
    {
        internal RootRadElement(Control owner)
        {
            ElementTree = new ComponentElementTree(owner);
        }

        /// <summary>Kept; the stand-in draws plain rectangular windows.</summary>
        public bool ApplyShapeToControl { get; set; }

        public ComponentElementTree ElementTree { get; }
    }

    /// <summary>Finds the element under a point of the owner control.</summary>
    public class ComponentElementTree
    {
        private readonly Control refOwner;

        internal ComponentElementTree(Control owner)
        {
            refOwner = owner;
        }

        public RadElement GetElementAtPoint(Point pt)
        {
            // Telerik finds the element under the point in any control; here only an owner that is
            // a RadGridView is asked, and every other owner gives null.
            RadGridView grid = refOwner as RadGridView;
            return grid != null ? grid.GetCellElementAt(pt) : null;
        }
    }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls;

    public class LightVisualElement : VisualElement
    {
        public static readonly RadProperty DrawFillProperty = new RadProperty("DrawFill");
        public static readonly RadProperty GradientStyleProperty = new RadProperty("GradientStyle");
        private static readonly RadProperty TextWrapProperty = new RadProperty("TextWrap");

        public bool TextWrap
        {
            get { return (bool)GetValue(TextWrapProperty, false); }
            set { SetValue(TextWrapProperty, value); }
        }

        public bool DrawFill
        {
            get { return (bool)GetValue(DrawFillProperty, false); }
            set { SetValue(DrawFillProperty, value); }
        }

        public GradientStyles GradientStyle
        {
            get { return (GradientStyles)GetValue(GradientStyleProperty, GradientStyles.Linear); }
            set { SetValue(GradientStyleProperty, value); }
        }

        /// <summary>The fill colour to paint, or Color.Empty when the element is not filled.</summary>
        internal Color FillColor => DrawFill && HasLocalValue(BackColorProperty) ? BackColor : Color.Empty;
    }

    /// <summary>The element a button or check box returns from GetChildAt(0); TextWrap goes to the control.</summary>
    public class RadButtonBase : RadItem
    {
    }

    public class RadButtonElement : RadButtonBase
    {
        /// <summary>Colours to use for the given state ("MouseOver", "MouseDown").</summary>
        internal readonly Dictionary<string, Color> dicStateBackColor = new Dictionary<string, Color>();

        private bool bShowBorder = true;
        public bool ShowBorder
        {
            get { return bShowBorder; }
            set { bShowBorder = value; OnChanged(); }
        }

        public void SetThemeValueOverride(RadProperty property, object value, string state, Type primitiveType)
        {
            // Telerik applies the override to any property for the given state and primitive type;
            // here only a Color for BackColorProperty is kept, per state name, and the primitive
            // type and every other property are ignored.
            if (property == BackColorProperty && value is Color)
            {
                dicStateBackColor[state] = (Color)value;
                OnChanged();
            }
        }
    }

    public class RadImageButtonElement : RadItem
    {
    }

    public class RadMenuItem : RadItem
    {
    }

    public class StackLayoutElement : RadElement
    {
    }

    public class RadFormTitleBarElement : RadElement
    {
        public RadImageButtonElement MinimizeButton { get; } = new RadImageButtonElement();
        public RadImageButtonElement CloseButton { get; } = new RadImageButtonElement();
        public StackLayoutElement SystemButtons { get; } = new StackLayoutElement();
    }

    public class RadFormElement : RadElement
    {
        public RadFormTitleBarElement TitleBar { get; } = new RadFormTitleBarElement();
        public Padding BorderThickness { get; set; }
    }

    public class RadTextBoxElement : RadElement
    {
        public Telerik.WinControls.Primitives.BorderPrimitive Border { get; } = new Telerik.WinControls.Primitives.BorderPrimitive();
    }

    public class WaitingBarIndicatorElement : VisualElement
    {
    }

    public class WaitingBarIndicatorCollection : List<WaitingBarIndicatorElement>
    {
    }

    public class RadDesktopAlertElement : VisualElement
    {
        public LightVisualElement ContentElement { get; } = new LightVisualElement();
    }

    public class DesktopAlertPopup
    {
        public RadDesktopAlertElement AlertElement { get; } = new RadDesktopAlertElement();
    }

    public class SplitPanelSizeInfo
    {
        public SizeF AutoSizeScale { get; set; }
        public Size SplitterCorrection { get; set; }
    }

    public enum RadDirection { Up }

    public enum ToggleStateMode { Click, Instant }

    public enum MaskType { Standard }

    public enum FixedDocumentViewerMode { TextSelection }

    public enum ListViewType { ListView, DetailsView }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangedEventArgs : EventArgs
    {
        public Telerik.WinControls.Enumerations.ToggleState ToggleState { get; }

        public StateChangedEventArgs(Telerik.WinControls.Enumerations.ToggleState state)
        {
            ToggleState = state;
        }
    }
}

namespace Telerik.WinControls.UI.Data
{
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

    public class PositionChangedEventArgs : EventArgs
    {
        public int Position { get; }

        public PositionChangedEventArgs(int iPosition)
        {
            Position = iPosition;
        }
    }
}

namespace Telerik.WinControls.Primitives
{
    /// <summary>Border of a text box; Collapsed removes the border of the owner text box.</summary>
    public class BorderPrimitive : RadElement
    {
    }

    /// <summary>Only named in SetThemeValueOverride calls.</summary>
    public class FillPrimitive : RadElement
    {
    }
}

namespace Telerik.WinControls.Enumerations
{
    /// <summary>
    /// Telerik's ToggleState also names Indeterminate as 2; this one stops at On, so an
    /// indeterminate RadCheckBox, cast from CheckState.Indeterminate, gives the unnamed value 2.
    /// </summary>
    public enum ToggleState { Off, On }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>A theme component; the stand-in draws plain WinForms, so the theme changes nothing.</summary>
    public class TelerikMetroTheme : Component
    {
    }

    public class TelerikMetroBlueTheme : Component
    {
    }
}

namespace Telerik.WinControls.Localization
{
    /// <summary>The provider the controls of type T ask for their texts.</summary>
    public static class LocalizationProvider<T> where T : class, new()
    {
        private static T current;

        public static T CurrentProvider
        {
            get { return current ?? (current = new T()); }
            set { current = value; }
        }
    }
}

namespace Telerik.WinControls.UI.Localization
{
    /// <summary>Ids of the grid texts the stand-in shows.</summary>
    public static class RadGridStringId
    {
        public const string NoDataText = "NoDataText";
    }

    /// <summary>Texts of the grid by id; derive and override GetLocalizedString to translate.</summary>
    public class RadGridLocalizationProvider
    {
        public virtual string GetLocalizedString(string id)
        {
            switch (id)
            {
                case RadGridStringId.NoDataText:
                    return "No data to display";
                default:
                    // Any other id gives an empty text here, where Telerik's provider has a text
                    // for each of its ids.
                    return "";
            }
        }
    }
}

// Namespaces the program imports without using a type from them.
namespace Telerik.WinControls.Data { internal static class NamespacePlaceholder { } }
namespace Telerik.WinControls.UI.Export { internal static class NamespacePlaceholder { } }
namespace Telerik.WinControls.Keyboard { internal static class NamespacePlaceholder { } }
namespace Telerik.WinControls.Layouts { internal static class NamespacePlaceholder { } }
namespace Telerik.WinControls.Commands { internal static class NamespacePlaceholder { } }
