// Stands in for DevExpress WinForms (XtraBars: BarManager shown as a MenuStrip/StatusStrip/ToolStrip).
// Written from DashBoard's callers over System.Windows.Forms; it is not DevExpress code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    internal enum Lugar { Menu, Barra, Status, Suspenso }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        /// <summary>
        /// The link argument is dropped and there is no Link property here, unlike DevExpress
        /// ItemClickEventArgs.
        /// </summary>
        public ItemClickEventArgs(BarItem item, object link) : this(item) { }
        public BarItem Item { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        internal Action Mudou;
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Items.Add(l); Avisa(); }
        protected override void InsertItem(int index, LinkPersistInfo item) { base.InsertItem(index, item); Avisa(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Avisa(); }
        protected override void ClearItems() { base.ClearItems(); Avisa(); }
        void Avisa() { if (Mudou != null) Mudou(); }
    }

    // Cada item vira um ou mais ToolStripItems (as "vistas") em cada lugar onde está ligado.
    public abstract class BarItem : Component
    {
        string legenda, dica;
        BarManager gerente;
        internal BarItem Pai;
        internal readonly List<ToolStripItem> Vistas = new List<ToolStripItem>();

        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get { return legenda; } set { legenda = value; AtualizaVistas(); } }
        public string Hint { get { return dica; } set { dica = value; AtualizaVistas(); } }

        public BarManager Manager
        {
            get { return gerente ?? (Pai != null ? Pai.Manager : null); }
            internal set { gerente = value; }
        }

        public event ItemClickEventHandler ItemClick;
        public event HyperlinkClickEventHandler HyperlinkClick;

        public void PerformClick() { if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this)); }

        internal void Clicou(string url, string texto)
        {
            if (HyperlinkClick != null) HyperlinkClick(this, new HyperlinkClickEventArgs { Link = url, Text = texto });
        }

        internal abstract IEnumerable<ToolStripItem> CriaVistas(Lugar lugar);

        protected T Vista<T>(T t) where T : ToolStripItem
        {
            t.Text = legenda;
            t.ToolTipText = dica;
            t.Tag = this;
            Vistas.Add(t);
            return t;
        }

        internal virtual void AtualizaVistas()
        {
            foreach (var v in Vistas) { v.Text = legenda; v.ToolTipText = dica; }
        }

        internal static void Descarta(ToolStripItemCollection itens)
        {
            foreach (ToolStripItem t in itens.Cast<ToolStripItem>().ToList())
            {
                var bi = t.Tag as BarItem;
                if (bi != null) bi.Vistas.Remove(t);
                var dd = t as ToolStripDropDownItem;
                if (dd != null) Descarta(dd.DropDownItems);
            }
        }

        internal static IEnumerable<ToolStripItem> VistasDosLinks(LinksInfo links, Lugar lugar, BarItem pai, BarManager gerente)
        {
            foreach (var l in links)
            {
                if (pai != null && l.Item.Pai == null && l.Item.gerente == null) l.Item.Pai = pai;
                if (gerente != null && l.Item.Manager == null) l.Item.gerente = gerente;
                if (l.BeginGroup) yield return new ToolStripSeparator();
                foreach (var v in l.Item.CriaVistas(lugar)) yield return v;
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        internal override IEnumerable<ToolStripItem> CriaVistas(Lugar lugar)
        {
            ToolStripItem v = lugar == Lugar.Menu || lugar == Lugar.Suspenso ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += (s, e) => PerformClick();
            yield return Vista(v);
        }
    }

    // Submenu: os itens ligados (também os de AddItem em tempo de execução) aparecem no seu menu suspenso.
    public class BarSubItem : BarItem
    {
        public BarSubItem() { LinksPersistInfo = new LinksInfo { Mudou = AtualizaFilhos }; }

        public LinksInfo LinksPersistInfo { get; private set; }

        public void AddItem(BarItem item)
        {
            if (item.Manager == null) item.Pai = this;
            LinksPersistInfo.Add(new LinkPersistInfo(item));
        }

        internal override IEnumerable<ToolStripItem> CriaVistas(Lugar lugar)
        {
            ToolStripDropDownItem v = lugar == Lugar.Menu || lugar == Lugar.Suspenso ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.DropDownItems.AddRange(VistasDosLinks(LinksPersistInfo, Lugar.Suspenso, this, null).ToArray());
            yield return Vista(v);
        }

        void AtualizaFilhos()
        {
            foreach (var v in Vistas.OfType<ToolStripDropDownItem>())
            {
                Descarta(v.DropDownItems);
                v.DropDownItems.Clear();
                v.DropDownItems.AddRange(VistasDosLinks(LinksPersistInfo, Lugar.Suspenso, this, null).ToArray());
            }
        }
    }

    // Item marcável do menu; CheckedChanged recebe o próprio item como sender.
    public class BarToggleSwitchItem : BarItem
    {
        bool marcado;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return marcado; }
            set
            {
                if (marcado == value) return;
                marcado = value;
                foreach (var v in Vistas)
                {
                    if (v is ToolStripMenuItem) ((ToolStripMenuItem)v).Checked = value;
                    if (v is ToolStripButton) ((ToolStripButton)v).Checked = value;
                }
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this));
            }
        }

        internal override IEnumerable<ToolStripItem> CriaVistas(Lugar lugar)
        {
            if (lugar == Lugar.Menu || lugar == Lugar.Suspenso)
            {
                var m = new ToolStripMenuItem { CheckOnClick = true, Checked = marcado };
                m.CheckedChanged += (s, e) => Checked = m.Checked;
                m.Click += (s, e) => PerformClick();
                yield return Vista(m);
            }
            else
            {
                var b = new ToolStripButton { CheckOnClick = true, Checked = marcado };
                b.CheckedChanged += (s, e) => Checked = b.Checked;
                b.Click += (s, e) => PerformClick();
                yield return Vista(b);
            }
        }
    }

    // Texto fixo; com AllowHtmlText, um trecho <href=URL>texto</href> vira um link que levanta HyperlinkClick.
    public class BarStaticItem : BarItem
    {
        static readonly Regex Link = new Regex("<href=([^>]*)>(.*?)</href>", RegexOptions.IgnoreCase);

        DefaultBoolean html = DefaultBoolean.Default;
        public DefaultBoolean AllowHtmlText { get { return html; } set { html = value; AtualizaVistas(); } }

        Match Trecho { get { return AllowHtmlText == DefaultBoolean.True && Caption != null ? Link.Match(Caption) : Match.Empty; } }

        /// <summary>
        /// Tags such as &lt;b&gt; are stripped, not rendered, and only the first &lt;href&gt;
        /// becomes a link, whereas DevExpress renders its HTML tags.
        /// </summary>
        static string SemTags(string s) { return Regex.Replace(s, "<[^>]+>", ""); }

        ToolStripLabel Rotulo(Lugar lugar) { return lugar == Lugar.Status ? new ToolStripStatusLabel() : new ToolStripLabel(); }

        internal override IEnumerable<ToolStripItem> CriaVistas(Lugar lugar)
        {
            var m = Trecho;
            if (!m.Success)
            {
                var v = lugar == Lugar.Suspenso ? (ToolStripItem)new ToolStripMenuItem() : Rotulo(lugar);
                Vista(v);
                if (AllowHtmlText == DefaultBoolean.True && Caption != null) v.Text = SemTags(Caption);
                yield return v;
                yield break;
            }
            string url = m.Groups[1].Value.Trim('"', '\''), texto = m.Groups[2].Value;
            var antes = Rotulo(lugar);
            Vista(antes).Text = SemTags(Caption.Substring(0, m.Index));
            yield return antes;
            var link = Rotulo(lugar);
            link.IsLink = true;
            Vista(link).Text = texto;
            link.Click += (s, e) => Clicou(url, texto);
            yield return link;
            string resto = SemTags(Caption.Substring(m.Index + m.Length));
            if (resto.Trim() != "")
            {
                var depois = Rotulo(lugar);
                Vista(depois).Text = resto;
                yield return depois;
            }
        }

        internal override void AtualizaVistas()
        {
            if (Vistas.Count == 1 && !Trecho.Success)
            {
                base.AtualizaVistas();
                if (AllowHtmlText == DefaultBoolean.True && Caption != null) Vistas[0].Text = SemTags(Caption);
            }
            else if (Vistas.Count > 0 && Manager != null) Manager.Reconstroi();
        }
    }

    public class BarToolbarsListItem : BarItem
    {
        /// <summary>
        /// This item shows nothing here, while in DevExpress it lists the toolbars so each can be
        /// shown or hidden.
        /// </summary>
        internal override IEnumerable<ToolStripItem> CriaVistas(Lugar lugar) { yield break; }
    }

    public class Bar
    {
        internal BarManager Gerente;

        public Bar() { LinksPersistInfo = new LinksInfo { Mudou = () => { if (Gerente != null) Gerente.Reconstroi(); } }; }

        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public LinksInfo LinksPersistInfo { get; private set; }

        public void AddItem(BarItem item) { LinksPersistInfo.Add(new LinkPersistInfo(item)); }
    }

    public class Bars : Collection<Bar>
    {
        readonly BarManager dono;
        internal Bars(BarManager dono) { this.dono = dono; }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        protected override void InsertItem(int index, Bar item) { base.InsertItem(index, item); item.Gerente = dono; dono.Reconstroi(); }
    }

    public class BarItems : Collection<BarItem>
    {
        readonly BarManager dono;
        internal BarItems(BarManager dono) { this.dono = dono; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item) { base.InsertItem(index, item); item.Manager = dono; }
    }

    // Área de encaixe onde o gerenciador põe a faixa de cada barra (menu em cima, status embaixo).
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
        readonly BarManager dono;
        internal BarDockControls(BarManager dono) { this.dono = dono; }
        protected override void InsertItem(int index, BarDockControl item) { base.InsertItem(index, item); item.Manager = dono; }
    }

    // Mostra MainMenu como MenuStrip, StatusBar como StatusStrip e as outras barras como ToolStrip,
    // cada uma dentro de um BarDockControl do Form (os do designer ou criados aqui).
    public class BarManager : Component, ISupportInitialize
    {
        Control form;
        Bar menu, status;
        bool iniciando;
        readonly List<ToolStrip> faixas = new List<ToolStrip>();

        public BarManager() { Bars = new Bars(this); Items = new BarItems(this); DockControls = new BarDockControls(this); }
        public BarManager(IContainer container) : this() { container.Add(this); }

        public Bars Bars { get; private set; }
        public BarItems Items { get; private set; }
        public BarDockControls DockControls { get; private set; }
        public int MaxItemId { get; set; }

        public Control Form { get { return form; } set { form = value; Reconstroi(); } }
        public Bar MainMenu { get { return menu; } set { menu = value; Reconstroi(); } }
        public Bar StatusBar { get { return status; } set { status = value; Reconstroi(); } }

        public void BeginInit() { iniciando = true; }
        public void EndInit() { iniciando = false; Reconstroi(); }

        public void CloseMenus()
        {
            foreach (var f in faixas)
                foreach (var dd in f.Items.OfType<ToolStripDropDownItem>()) Fecha(dd);
        }

        static void Fecha(ToolStripDropDownItem dd)
        {
            foreach (var filho in dd.DropDownItems.OfType<ToolStripDropDownItem>()) Fecha(filho);
            dd.HideDropDown();
        }

        internal void Reconstroi()
        {
            if (iniciando || form == null) return;
            foreach (var f in faixas)
            {
                BarItem.Descarta(f.Items);
                if (f.Parent != null) f.Parent.Controls.Remove(f);
                f.Dispose();
            }
            faixas.Clear();
            foreach (var bar in Bars)
            {
                // None and Standalone bars dock at the top here, whereas DevExpress floats a None
                // bar and puts a Standalone one in its own dock control.
                DockStyle lado = bar == status ? DockStyle.Bottom : bar == menu ? DockStyle.Top
                    : bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                    : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                ToolStrip faixa = bar == menu ? new MenuStrip() : bar == status ? (ToolStrip)new StatusStrip { SizingGrip = false, ShowItemToolTips = true } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                faixa.Font = form.Font; // como as barras, que usam a fonte padrão do aplicativo (não a do menu do sistema)
                var lugar = bar == menu ? Lugar.Menu : bar == status ? Lugar.Status : Lugar.Barra;
                faixa.Items.AddRange(BarItem.VistasDosLinks(bar.LinksPersistInfo, lugar, null, this).ToArray());
                var area = DockControls.FirstOrDefault(d => d.Dock == lado && d.Controls.Count == 0);
                if (area == null)
                {
                    area = new BarDockControl { Dock = lado };
                    DockControls.Add(area);
                    form.Controls.Add(area);
                }
                bool vertical = lado == DockStyle.Left || lado == DockStyle.Right;
                faixa.Dock = vertical ? DockStyle.Left : DockStyle.Top;
                area.Controls.Add(faixa);
                EventHandler ajusta = (s, e) => { if (vertical) area.Width = faixa.Width; else area.Height = faixa.Height; };
                faixa.SizeChanged += ajusta;
                ajusta(null, null);
                if (bar == menu && form is Form) ((Form)form).MainMenuStrip = (MenuStrip)faixa;
                faixas.Add(faixa);
            }
        }
    }
}
