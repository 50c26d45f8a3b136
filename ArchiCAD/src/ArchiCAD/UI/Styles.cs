using Eto;
using Eto.Forms;
#if WPF
using Eto.Wpf;
using Eto.Wpf.Forms.Cells;
using Eto.Wpf.Forms.Controls;
using WpfControlBase = System.Windows.Controls.Control;
#endif

namespace ArchiCAD.UI
{
    /// <summary>
    /// Named styles resolve to WPF handlers; Init must run before any control using these names is
    /// created.
    /// </summary>
    public static class Styles
    {
        /// <summary>
        /// Null on other platforms, so cells there get no style instead of an unregistered name.
        /// </summary>
#if WPF
        public static string BorderlessCellStyle { get; } = Platform.Instance.IsWpf ? "BorderlessCellStyle" : null;
#else
        public static string BorderlessCellStyle { get; }
#endif

        /// <summary>
        /// Reuses the DefaultGridStyle registration, which forces the vertical scroll bar on plain
        /// grids; null outside WPF.
        /// </summary>
#if WPF
        public static string VisibleVerticalScrollBarStyle { get; } = Platform.Instance.IsWpf ? "DefaultGridStyle" : null;
#else
        public static string VisibleVerticalScrollBarStyle { get; }
#endif

        public static string DefaultGridStyle { get; } = "DefaultGridStyle";

        public static string AttributePickerTreeStyle { get; } = "AttributePickerTreeStyle";

        public static string AttributePickerToggleButtonStyle { get; } = "AttributePickerToggleButtonStyle";
        
        public static string AttributePickerButtonStyle { get; } = "AttributePickerButtonStyle";
        
        public static void Init()
        {
#if WPF
            Style.Add<ICellHandler>(BorderlessCellStyle, handler =>
            {
                // Zero cell border plus no focus visual keeps the focused or selected cell from
                // drawing its own outline.
                System.Windows.Style style = new System.Windows.Style(typeof(System.Windows.Controls.DataGridCell));
                style.Setters.Add(new System.Windows.Setter(
                  WpfControlBase.BorderThicknessProperty, new System.Windows.Thickness(0)));
                style.Setters.Add(new System.Windows.Setter(
                  System.Windows.FrameworkElement.FocusVisualStyleProperty, null));
                handler.Control.CellStyle = style;
            });

            Style.Add<ToggleButtonHandler>(AttributePickerToggleButtonStyle, handler =>
            {
                handler.Control.Padding = new System.Windows.Thickness(0);
            });
            
            Style.Add<TreeGridViewHandler>(AttributePickerTreeStyle, handler =>
            {
                handler.Control.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Visible;
            });

            Style.Add<ButtonHandler>(AttributePickerButtonStyle, handler =>
            {
                handler.Control.Padding = new System.Windows.Thickness(0);
            });

            Style.Add<GridViewHandler>(DefaultGridStyle, handler =>
            {
                handler.Control.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Visible;
            });
#endif
        }
    }
}
