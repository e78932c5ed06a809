// Stands in for DevExpress WinForms (XtraGrid: GridControl, GridView, columns, summaries, xlsx export).
// Written from DashBoard's callers over System.Windows.Forms; it is not DevExpress code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    // O controle hospeda um DataGridView (só exibição) e uma faixa de rodapé para os resumos;
    // a lógica de linhas, colunas e foco fica na GridView.
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        internal readonly DataGridView grade = new Grade();
        internal readonly Rodape rodape;
        object fonte;
        BaseView principal;

        public GridControl()
        {
            grade.Dock = DockStyle.Fill;
            grade.AutoGenerateColumns = false;
            grade.AllowUserToAddRows = false;
            grade.AllowUserToDeleteRows = false;
            grade.AllowUserToResizeRows = false;
            grade.ReadOnly = true;
            grade.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grade.MultiSelect = false;
            grade.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            grade.BackgroundColor = SystemColors.Window;
            grade.RowHeadersWidth = 24;
            grade.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grade.BindingContext = new BindingContext();
            rodape = new Rodape(this) { Dock = DockStyle.Bottom, Visible = false };
            Controls.Add(grade);
            Controls.Add(rodape);

            grade.CellFormatting += (s, e) => { if (Vista != null) Vista.Formata(e); };
            grade.CellClick += (s, e) => { if (Vista != null) Vista.Clicou(e); };
            grade.CurrentCellChanged += (s, e) => { if (Vista != null) Vista.CelulaAtualMudou(); };
            grade.KeyDown += (s, e) => { if (Vista != null) Vista.Tecla(e); };
            grade.MouseWheel += (s, e) => { if (Vista != null) Vista.Roda(e); };
            grade.Scroll += (s, e) => { if (Vista != null) Vista.CloseEditor(); rodape.Invalidate(); };
            grade.ColumnWidthChanged += (s, e) => rodape.Invalidate();
            grade.ColumnDisplayIndexChanged += (s, e) => rodape.Invalidate();
            grade.DataBindingComplete += (s, e) => rodape.Invalidate();
            grade.SizeChanged += (s, e) => rodape.Invalidate();

            ViewCollection = new ViewRepositoryCollection(this);
            LookAndFeel = new UserLookAndFeel();
            Size = new Size(400, 200);
        }

        internal BaseView Principal { get { return principal; } }
        internal GridView Vista { get { return principal as GridView; } }

        public object DataSource
        {
            get { return fonte; }
            set { fonte = value; if (MainView is GridView) ((GridView)MainView).FonteMudou(); }
        }

        public BaseView MainView
        {
            get { if (principal == null) MainView = new GridView(); return principal; }
            set
            {
                if (principal == value) return;
                principal = value;
                grade.DataSource = null;
                grade.Columns.Clear();
                if (value == null) return;
                if (value.GridControl != this) value.GridControl = this;
                if (Vista != null) Vista.Ligou();
            }
        }

        public ViewRepositoryCollection ViewCollection { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }

        // Com o editor da célula aberto, a roda do mouse que sobe dele é só do editor: a grade não rola
        // (rolar fecharia o editor).
        class Grade : DataGridView
        {
            protected override void OnMouseWheel(MouseEventArgs e)
            {
                var v = ((GridControl)Parent).Vista;
                if (v == null || v.ActiveEditor == null) base.OnMouseWheel(e);
            }
        }

        internal class Rodape : Control
        {
            readonly GridControl dono;
            internal Rodape(GridControl dono) { this.dono = dono; SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); Height = Font.Height + 10; }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
                var v = dono.Vista;
                if (v == null) return;
                foreach (var c in v.Columns.Where(c => c.Visible && c.Summary.Count > 0 && c.Coluna.DataGridView == dono.grade))
                {
                    var r = dono.grade.GetColumnDisplayRectangle(c.Coluna.Index, false);
                    if (r.Width <= 0) continue;
                    string texto = string.Join("  ", c.Summary.Select(s => s.Texto()));
                    TextRenderer.DrawText(e.Graphics, texto, Font, new Rectangle(r.X + 2, 0, r.Width - 4, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        readonly GridControl dono;
        internal ViewRepositoryCollection(GridControl dono) { this.dono = dono; }
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
        protected override void InsertItem(int index, BaseView item) { base.InsertItem(index, item); if (item.GridControl == null) item.GridControl = dono; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum GridAnimationType { Default, AnimateAllContent }

    public class BaseView : Component
    {
        GridControl grade;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return grade; }
            set
            {
                grade = value;
                if (value != null && value.Principal == null) value.MainView = this;
            }
        }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        internal readonly DataGridViewTextBoxColumn Coluna = new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.Automatic, MinimumWidth = 20 };
        ColumnSortOrder ordem;

        public GridColumn()
        {
            Coluna.Tag = this;
            DisplayFormat = new FormatInfo();
            Summary = new GridColumnSummaryItemCollection(this);
            OptionsColumn = new OptionsColumn();
        }

        internal GridView View { get; set; }

        public string Name { get; set; }
        public string FieldName { get { return Coluna.DataPropertyName; } set { Coluna.DataPropertyName = value; Coluna.Name = value; } }
        public string Caption { get { return Coluna.HeaderText; } set { Coluna.HeaderText = value; } }
        public bool Visible { get { return Coluna.Visible; } set { Coluna.Visible = value; if (View != null) View.AtualizaRodape(); } }
        public int Width { get { return Coluna.Width; } set { Coluna.Width = value; } }
        public FormatInfo DisplayFormat { get; private set; }
        public GridColumnSummaryItemCollection Summary { get; private set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }

        public int VisibleIndex
        {
            get
            {
                if (!Visible) return -1;
                var g = Coluna.DataGridView;
                return g == null ? 0 : g.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible && c.DisplayIndex < Coluna.DisplayIndex);
            }
            set
            {
                Visible = value >= 0;
                var g = Coluna.DataGridView;
                if (value >= 0 && g != null) Coluna.DisplayIndex = Math.Min(value, g.Columns.Count - 1);
            }
        }

        public ColumnSortOrder SortOrder
        {
            get { return ordem; }
            set { ordem = value; if (View != null) View.AplicaOrdenacao(true); }
        }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView dono;
        internal GridColumnCollection(GridView dono) { this.dono = dono; }

        // Nulo quando o campo não tem coluna.
        public GridColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }

        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName, Caption = fieldName, Visible = false };
            Add(c);
            return c;
        }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, item); item.View = dono; dono.ColunaEntrou(item); }
        protected override void RemoveItem(int index) { dono.ColunaSaiu(this[index]); base.RemoveItem(index); }
        protected override void ClearItems() { foreach (var c in this) dono.ColunaSaiu(c); base.ClearItems(); }
    }

    public class GridColumnSummaryItem
    {
        internal GridColumn Coluna;
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }

        // Calculado sobre as linhas da view a cada leitura.
        public object SummaryValue
        {
            get
            {
                var v = Coluna == null ? null : Coluna.View;
                if (v == null) return null;
                string campo = string.IsNullOrEmpty(FieldName) ? Coluna.FieldName : FieldName;
                var valores = Enumerable.Range(0, v.RowCount).Select(h => v.GetRowCellValue(h, campo)).Where(x => x != null && !(x is DBNull)).ToList();
                switch (SummaryType)
                {
                    case SummaryItemType.Count: return valores.Count;
                    case SummaryItemType.Sum: return valores.Sum(x => Convert.ToDecimal(x));
                    case SummaryItemType.Average: return valores.Count == 0 ? 0m : valores.Average(x => Convert.ToDecimal(x));
                    case SummaryItemType.Min: return valores.Min();
                    case SummaryItemType.Max: return valores.Max();
                    default: return null;
                }
            }
        }

        internal string Texto()
        {
            var valor = SummaryValue;
            if (valor == null) return "";
            string f = string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat.Contains("{") ? DisplayFormat : "{0:" + DisplayFormat + "}";
            return string.Format(CultureInfo.CurrentCulture, f, valor);
        }
    }

    public class GridColumnSummaryItemCollection : Collection<GridColumnSummaryItem>
    {
        readonly GridColumn dono;
        internal GridColumnSummaryItemCollection(GridColumn dono) { this.dono = dono; }

        public GridColumnSummaryItem Add(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            var s = new GridColumnSummaryItem(summaryType, fieldName, displayFormat);
            Add(s);
            return s;
        }

        protected override void InsertItem(int index, GridColumnSummaryItem item) { item.Coluna = dono; base.InsertItem(index, item); Mudou(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Mudou(); }
        protected override void ClearItems() { base.ClearItems(); Mudou(); }
        void Mudou() { if (dono.View != null) dono.View.AtualizaRodape(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class GridOptionsView
    {
        internal Action Mudou;
        bool rodape, autoLargura = true, indicador = true;
        public bool ShowFooter { get { return rodape; } set { rodape = value; Mudou(); } }
        public bool ColumnAutoWidth { get { return autoLargura; } set { autoLargura = value; Mudou(); } }
        public bool ShowIndicator { get { return indicador; } set { indicador = value; Mudou(); } }
        /// <summary>
        /// In this stub ShowGroupPanel is only stored and no group panel is ever drawn. In
        /// DevExpress the panel above the column headers is shown by default and lets the user
        /// group rows by dragging headers there.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public GridAnimationType AnimationType { get; set; }
        public WaitAnimationOptions WaitAnimationOptions { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public DefaultBoolean AllowGroupExpandAnimation { get; set; }
        public DefaultBoolean AllowSortAnimation { get; set; }
    }

    public class OptionsImageLoad { public ImageContentAnimationType AnimationType { get; set; } }
    public class GridOptionsScrollAnnotations { public DefaultBoolean ShowSelectedRows { get; set; } }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public GridViewAppearances() { HeaderPanel = new AppearanceObject(); Row = new AppearanceObject(); }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject Row { get; private set; }
    }

    // Linhas e handles seguem a ordem exibida (a DataView ordenada); a grade só mostra.
    public class GridView : BaseView, ISupportInitialize
    {
        DataView dados;
        int foco = GridControl.InvalidRowHandle;
        int alturaLinha = -1;
        GridColumn colunaFoco;
        TextEdit editor;
        int linhaEditor;
        GridColumn colunaEditor;
        bool sincronizando, emLote;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView = new GridOptionsView { Mudou = Aplica };
            OptionsBehavior = new GridOptionsBehavior();
            OptionsImageLoad = new OptionsImageLoad();
            OptionsScrollAnnotations = new GridOptionsScrollAnnotations();
            OptionsSelection = new GridOptionsSelection();
            Appearance = new GridViewAppearances();
            Appearance.HeaderPanel.Changed += Aplica;
            Appearance.Row.Changed += Aplica;
        }

        public GridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        public GridColumnCollection Columns { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public OptionsImageLoad OptionsImageLoad { get; private set; }
        public GridOptionsScrollAnnotations OptionsScrollAnnotations { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridViewAppearances Appearance { get; private set; }
        /// <summary>
        /// RowSeparatorHeight is kept but never read by this stub, so rows stay packed together. In
        /// DevExpress a positive value adds blank space between rows.
        /// </summary>
        public int RowSeparatorHeight { get; set; }
        public int RowHeight { get { return alturaLinha; } set { alturaLinha = value; Aplica(); } }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowStyleEventHandler RowStyle;
        public event CancelEventHandler ShowingEditor;
        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseWheel;

        DataGridView Grade { get { return GridControl != null && GridControl.MainView == this ? GridControl.grade : null; } }

        public int RowCount { get { return dados == null ? 0 : dados.Count; } }
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }

        public int FocusedRowHandle
        {
            get { return foco; }
            set { if (IsValidRowHandle(value)) Foca(value); }
        }

        public GridColumn FocusedColumn
        {
            get { return colunaFoco ?? Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault(); }
            set { colunaFoco = value; SincronizaGrade(); }
        }

        public BaseEdit ActiveEditor { get { return editor; } }

        DataRow Linha(int rowHandle) { return IsValidRowHandle(rowHandle) ? dados[rowHandle].Row : null; }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var r = Linha(rowHandle);
            return r == null || fieldName == null || !r.Table.Columns.Contains(fieldName) ? null : r[fieldName];
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var r = Linha(rowHandle);
            if (r != null) r[fieldName] = value ?? DBNull.Value;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { SetRowCellValue(rowHandle, column.FieldName, value); }

        public void RefreshData()
        {
            Religa();
            AtualizaRodape();
        }

        public void PopulateColumns()
        {
            emLote = true;
            Columns.Clear();
            if (dados != null)
                foreach (DataColumn dc in dados.Table.Columns)
                {
                    var c = Columns.AddField(dc.ColumnName);
                    c.Visible = true;
                }
            emLote = false;
            Religa();
        }

        public void BestFitColumns()
        {
            var g = Grade;
            if (g == null) return;
            foreach (var c in Columns.Where(c => c.Visible && c.Coluna.DataGridView == g))
            {
                // Mede o título e o texto formatado das células (GetPreferredWidth do Mono não mede antes de exibir).
                int w = TextRenderer.MeasureText(c.Caption ?? c.FieldName ?? "", g.ColumnHeadersDefaultCellStyle.Font ?? g.Font).Width + 16;
                // Only the first 500 rows are measured here. DevExpress best fit looks at all rows
                // by default unless BestFitMaxRowCount limits it, so a wide value further down can
                // still be cut off in this stub.
                for (int i = 0; i < Math.Min(RowCount, 500); i++)
                    w = Math.Max(w, TextRenderer.MeasureText(c.DisplayFormat.Formata(GetRowCellValue(i, c)), g.DefaultCellStyle.Font ?? g.Font).Width + 12);
                if (c.Summary.Count > 0) w = Math.Max(w, TextRenderer.MeasureText(string.Join("  ", c.Summary.Select(x => x.Texto())), g.Font).Width + 10);
                if (OptionsView.ColumnAutoWidth) c.Coluna.FillWeight = Math.Max(1, w); else c.Coluna.Width = w;
            }
            g.Invalidate();
            AtualizaRodape();
        }

        // Planilha com as colunas visíveis (títulos no cabeçalho) e os valores da tabela.
        public void ExportToXlsx(string filePath)
        {
            // The export writes raw cell values through MiniExcel, with each column named by its
            // caption and repeated captions given trailing underscores. It drops DisplayFormat,
            // CustomColumnDisplayText, appearance and footer summaries. DevExpress xlsx export
            // carries the column formatting and the footer summaries by default.
            var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var chaves = new List<string>();
            foreach (var c in cols)
            {
                string k = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
                while (chaves.Contains(k)) k += "_";
                chaves.Add(k);
            }
            var linhas = new List<IDictionary<string, object>>();
            for (int h = 0; h < RowCount; h++)
            {
                var d = new Dictionary<string, object>();
                for (int i = 0; i < cols.Count; i++)
                {
                    var v = GetRowCellValue(h, cols[i]);
                    d[chaves[i]] = v is DBNull ? null : v;
                }
                linhas.Add(d);
            }
            MiniExcelLibs.MiniExcel.SaveAs(filePath, linhas, overwriteFile: true);
        }

        // Abre um TextEdit sobre a célula focada, se a view e a coluna forem editáveis.
        public void ShowEditor()
        {
            var col = FocusedColumn;
            var g = Grade;
            if (editor != null || g == null || col == null || !IsValidRowHandle(foco)) return;
            if (!OptionsBehavior.Editable || !col.OptionsColumn.AllowEdit || col.OptionsColumn.ReadOnly) return;
            var a = new CancelEventArgs();
            if (ShowingEditor != null) ShowingEditor(this, a);
            if (a.Cancel) return;
            linhaEditor = foco;
            colunaEditor = col;
            var v = GetRowCellValue(foco, col);
            // The editor is always a plain TextEdit, whatever repository item is set in the
            // column's ColumnEdit. So a RepositoryItemTextEdit's PasswordChar masks the cell text
            // drawn by Formata but not the text typed into the editor. DevExpress builds the
            // in-place editor from the column's repository item.
            editor = new TextEdit();
            editor.EditValue = v is DBNull ? null : v;
            if (col.Coluna.DataGridView == g && foco < g.Rows.Count) editor.Bounds = g.GetCellDisplayRectangle(col.Coluna.Index, foco, false);
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { CloseEditor(); e.SuppressKeyPress = true; }
                else if (e.KeyCode == Keys.Escape) { HideEditor(); e.SuppressKeyPress = true; }
            };
            editor.Leave += (s, e) => CloseEditor();
            g.Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        // Grava o texto do editor na célula (convertido para o tipo da coluna) e fecha o editor.
        public void CloseEditor()
        {
            var ed = editor;
            if (ed == null) return;
            var r = Linha(linhaEditor);
            if (r != null && r.Table.Columns.Contains(colunaEditor.FieldName))
            {
                Type t = r.Table.Columns[colunaEditor.FieldName].DataType;
                // Text that doesn't convert to the column type is thrown away, and the editor
                // closes with the old value left in the cell. By default DevExpress reports an
                // invalid value and keeps the editor open until the user corrects or cancels it.
                try { r[colunaEditor.FieldName] = ed.Text == "" ? DBNull.Value : Convert.ChangeType(ed.Text, t, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            HideEditor();
        }

        public void HideEditor()
        {
            var ed = editor;
            editor = null;
            if (ed == null) return;
            if (ed.Parent != null) ed.Parent.Controls.Remove(ed);
            ed.Dispose();
        }

        public void BeginInit() { }
        public void EndInit() { }

        // ---- ligação com o GridControl ----

        internal void Ligou()
        {
            var g = Grade;
            foreach (var c in Columns) if (c.Coluna.DataGridView == null) g.Columns.Add(c.Coluna);
            Aplica();
            FonteMudou();
        }

        internal void FonteMudou()
        {
            HideEditor();
            if (dados != null) dados.ListChanged -= ListaMudou;
            object fonte = GridControl == null ? null : GridControl.DataSource;
            dados = fonte as DataView ?? (fonte is DataTable ? new DataView((DataTable)fonte) : null);
            if (dados != null)
            {
                dados.ListChanged += ListaMudou;
                if (Columns.Count == 0) { PopulateColumns(); return; }
                AplicaOrdenacao(false);
            }
            Religa();
        }

        void Religa()
        {
            var g = Grade;
            if (g != null)
            {
                sincronizando = true;
                g.DataSource = null;
                g.DataSource = dados;
                sincronizando = false;
            }
            Normaliza();
            SincronizaGrade();
            AtualizaRodape();
        }

        internal void ColunaEntrou(GridColumn c)
        {
            var g = Grade;
            if (g == null) return;
            g.Columns.Add(c.Coluna);
            if (!emLote && dados != null) Religa();
        }

        internal void ColunaSaiu(GridColumn c)
        {
            if (c.Coluna.DataGridView != null) c.Coluna.DataGridView.Columns.Remove(c.Coluna);
            if (colunaFoco == c) colunaFoco = null;
        }

        internal void AplicaOrdenacao(bool sempre)
        {
            if (dados == null) return;
            string s = string.Join(", ", Columns.Where(c => c.SortOrder != ColumnSortOrder.None && dados.Table.Columns.Contains(c.FieldName))
                .Select(c => "[" + c.FieldName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : "")));
            if (s != "" || sempre) dados.Sort = s;
        }

        void ListaMudou(object sender, ListChangedEventArgs e)
        {
            Normaliza();
            AtualizaRodape();
        }

        // Foco em 0 quando há linhas; inválido quando não há.
        void Normaliza()
        {
            int n = RowCount;
            int alvo = n == 0 ? GridControl.InvalidRowHandle : foco < 0 ? 0 : Math.Min(foco, n - 1);
            if (alvo != foco) Foca(alvo);
        }

        void Foca(int alvo)
        {
            if (alvo == foco) { SincronizaGrade(); return; }
            CloseEditor();
            int antes = foco;
            foco = alvo;
            SincronizaGrade();
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(antes, alvo));
            if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs());
        }

        void SincronizaGrade()
        {
            var g = Grade;
            if (g == null || !IsValidRowHandle(foco) || foco >= g.Rows.Count) return;
            var col = FocusedColumn;
            var dgc = col != null && col.Visible && col.Coluna.DataGridView == g ? col.Coluna : g.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (dgc == null) return;
            sincronizando = true;
            try { g.CurrentCell = g.Rows[foco].Cells[dgc.Index]; }
            catch (InvalidOperationException) { }
            finally { sincronizando = false; }
        }

        internal void AtualizaRodape()
        {
            if (GridControl == null || GridControl.MainView != this) return;
            // The footer strip appears as soon as any column has a summary item, even with
            // ShowFooter false. In DevExpress, column summaries show only in a footer that
            // ShowFooter has turned on.
            GridControl.rodape.Visible = OptionsView.ShowFooter || Columns.Any(c => c.Summary.Count > 0);
            GridControl.rodape.Invalidate();
        }

        void Aplica()
        {
            var g = Grade;
            if (g == null) return;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (Appearance.HeaderPanel.Font != null) g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            if (Appearance.Row.Font != null) g.DefaultCellStyle.Font = Appearance.Row.Font;
            if (alturaLinha > 0)
            {
                g.RowTemplate.Height = alturaLinha;
                foreach (DataGridViewRow r in g.Rows) r.Height = alturaLinha;
            }
            AtualizaRodape();
        }

        // ---- eventos da grade ----

        internal void Formata(DataGridViewCellFormattingEventArgs e)
        {
            var col = e.ColumnIndex >= 0 ? Grade.Columns[e.ColumnIndex].Tag as GridColumn : null;
            if (col == null || e.RowIndex < 0) return;
            object valor = GetRowCellValue(e.RowIndex, col);
            string texto = col.DisplayFormat.Formata(valor);
            var senha = col.ColumnEdit as RepositoryItemTextEdit;
            if (senha != null && senha.PasswordChar != '\0') texto = new string(senha.PasswordChar, texto.Length);
            if (CustomColumnDisplayText != null)
            {
                var a = new CustomColumnDisplayTextEventArgs { Column = col, Value = valor, DisplayText = texto };
                CustomColumnDisplayText(this, a);
                texto = a.DisplayText;
            }
            e.Value = texto;
            e.FormattingApplied = true;
            if (valor is decimal || valor is double || valor is float || valor is int || valor is long || valor is short) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (RowStyle != null)
            {
                var a = new RowStyleEventArgs(e.RowIndex, new AppearanceObject());
                RowStyle(this, a);
                // From RowStyle only BackColor and ForeColor reach the cell here. Font and other
                // appearance settings on the event's AppearanceObject are ignored, while
                // DevExpress applies the whole appearance to the row.
                if (!a.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = a.Appearance.BackColor;
                if (!a.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.Appearance.ForeColor;
            }
        }

        internal void Clicou(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex >= 0) colunaFoco = Grade.Columns[e.ColumnIndex].Tag as GridColumn;
            Foca(e.RowIndex);
            ShowEditor();
        }

        internal void CelulaAtualMudou()
        {
            var g = Grade;
            if (sincronizando || g == null || g.CurrentCell == null || !g.Focused) return;
            colunaFoco = g.CurrentCell.OwningColumn.Tag as GridColumn;
            if (IsValidRowHandle(g.CurrentCell.RowIndex)) Foca(g.CurrentCell.RowIndex);
        }

        internal void Tecla(KeyEventArgs e)
        {
            if (KeyDown != null) KeyDown(this, e);
            if (!e.Handled && e.KeyCode == Keys.F2) ShowEditor();
        }

        internal void Roda(MouseEventArgs e) { if (MouseWheel != null) MouseWheel(this, e); }
    }
}
