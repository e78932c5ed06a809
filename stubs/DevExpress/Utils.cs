// Stands in for DevExpress WinForms (Utils, LookAndFeel, Data and the namespaces src only imports).
// Written from DashBoard's callers over System.Windows.Forms; it is not DevExpress code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum ImageContentAnimationType { None }

    // Fonte e cores de um controle; o dono aplica a cada mudança.
    public class AppearanceObject
    {
        Font font;
        Color backColor = Color.Empty, foreColor = Color.Empty;
        internal event Action Changed;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions(this);
        }

        public Font Font { get { return font; } set { font = value; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        internal void OnChanged() { if (Changed != null) Changed(); }

        internal ContentAlignment Alinhamento(ContentAlignment padrao)
        {
            if (TextOptions.HAlignment == HorzAlignment.Default && TextOptions.VAlignment == VertAlignment.Default) return padrao;
            int h = TextOptions.HAlignment == HorzAlignment.Center ? 1 : TextOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
            int v = TextOptions.VAlignment == VertAlignment.Top ? 0 : TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (v * 4 + h));
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class TextOptions
    {
        readonly AppearanceObject dono;
        HorzAlignment h;
        VertAlignment v;
        internal TextOptions(AppearanceObject dono) { this.dono = dono; }
        public HorzAlignment HAlignment { get { return h; } set { h = value; dono.OnChanged(); } }
        public VertAlignment VAlignment { get { return v; } set { v = value; dono.OnChanged(); } }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        internal string Formata(object valor)
        {
            if (valor == null || valor is DBNull) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
            {
                string f = FormatString.Contains("{0") ? FormatString : "{0:" + FormatString + "}";
                return string.Format(CultureInfo.CurrentCulture, f, valor);
            }
            if (valor is DateTime) return ((DateTime)valor).ToString("d");
            return Convert.ToString(valor, CultureInfo.CurrentCulture);
        }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
        public string Text { get; set; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class SvgImageCollection : Component
    {
        public SvgImageCollection() { }
        /// <summary>
        /// This collection holds no images, while DevExpress's SvgImageCollection stores the SVG
        /// images added to it.
        /// </summary>
        public SvgImageCollection(IContainer container) { container.Add(this); }
    }

    public class WorkspaceManager : Component
    {
        public WorkspaceManager() { }
        /// <summary>
        /// This WorkspaceManager keeps no workspaces, while DevExpress's saves and restores the
        /// layout of the form's controls.
        /// </summary>
        public WorkspaceManager(IContainer container) { container.Add(this); }
    }
}

namespace DevExpress.Utils.Svg
{
    // Só passa pelo designer; nada desenha SVG aqui.
    public class SvgImage { }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        /// <summary>
        /// SkinName is only stored here, so setting it changes nothing on screen, unlike
        /// DevExpress, where it picks the skin used for painting once the control stops using the
        /// default look and feel.
        /// </summary>
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Helpers
{
    public static class ExpressiveSortInfo { }
}

// Namespaces que src só importa: cada um precisa de um tipo para o using compilar.
namespace DevExpress.Drawing { public static class ReservadoDrawing { } }
namespace DevExpress.Internal { public static class ReservadoInternal { } }
namespace DevExpress.Export { public static class ReservadoExport { } }
namespace DevExpress.XtraEditors.ViewInfo { public static class ReservadoEditorsViewInfo { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { public static class ReservadoGridViewInfo { } }
namespace DevExpress.XtraGrid.Views.Layout { public static class ReservadoLayoutView { } }
namespace DevExpress.XtraGrid.Views.Card { public static class ReservadoCardView { } }
namespace DevExpress.XtraCharts.Designer { public static class ReservadoChartsDesigner { } }
namespace DevExpress.XtraCharts.Native { public static class ReservadoChartsNative { } }
namespace DevExpress.XtraGauges.Win.Gauges.Digital { public static class ReservadoDigitalGauge { } }
namespace DevExpress.XtraGauges.Core.Base { public static class ReservadoGaugesBase { } }
namespace DevExpress.XtraGauges.Core.Caption.ComplexCaption { public static class ReservadoComplexCaption { } }
namespace DevExpress.XtraBars.Ribbon { public static class ReservadoRibbon { } }
