// Stands in for DevExpress WinForms (XtraTab, XtraWaitForm and XtraSplashScreen).
// Written from DashBoard's callers over System.Windows.Forms; it is not DevExpress code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage anterior, pendente;

        public event TabPageChangedEventHandler SelectedPageChanged;

        // O designer escreve SelectedTabPage antes de TabPages.AddRange: a página fica pendente até entrar.
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (TabPages.Contains(value)) SelectedTab = value; else pendente = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == pendente) { pendente = null; SelectedTab = (TabPage)e.Control; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var atual = SelectedTabPage;
            if (atual == anterior) return;
            var antes = anterior;
            anterior = atual;
            if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(antes, atual));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraWaitForm
{
    // Base do formulário de espera do projeto, que sobrescreve SetCaption/SetDescription.
    public class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(246, 73);
        }

        public virtual void SetCaption(string caption) { Text = caption; }
        public virtual void SetDescription(string description) { }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    // Mostra o formulário de espera, sem modal, centrado sobre o formulário dono.
    public class SplashScreenManager : Component
    {
        readonly ContainerControl dono;
        readonly Type tipo;
        Form aberto;

        /// <summary>
        /// useFadeIn and useFadeOut are ignored here, so the wait form appears and disappears at
        /// once, whereas DevExpress fades it in and out when they are true.
        /// </summary>
        public SplashScreenManager(ContainerControl parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut)
        {
            dono = parentForm;
            tipo = waitFormType;
        }

        public int ClosingDelay { get; set; }

        public bool IsSplashFormVisible { get { return aberto != null && !aberto.IsDisposed && aberto.Visible; } }

        /// <summary>
        /// This stub shows the wait form on the calling thread, so it repaints only through the
        /// Refresh calls and stays frozen during a long query; DevExpress runs the wait form on a
        /// thread of its own.
        /// </summary>
        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            aberto = (Form)Activator.CreateInstance(tipo);
            aberto.StartPosition = FormStartPosition.Manual;
            aberto.ShowInTaskbar = false;
            Form pai = dono == null ? null : dono.FindForm();
            Rectangle area = pai != null && pai.Visible ? pai.Bounds : Screen.PrimaryScreen.WorkingArea;
            aberto.Location = new Point(area.Left + (area.Width - aberto.Width) / 2, area.Top + (area.Height - aberto.Height) / 2);
            if (pai != null && pai.Visible) aberto.Owner = pai;
            aberto.Show();
            aberto.Refresh();
        }

        public void CloseWaitForm()
        {
            if (aberto == null) return;
            if (!aberto.IsDisposed) { aberto.Close(); aberto.Dispose(); }
            aberto = null;
        }

        public void SetWaitFormCaption(string caption)
        {
            var f = aberto as WaitForm;
            if (f == null || f.IsDisposed) return;
            f.SetCaption(caption);
            f.Refresh();
        }

        public void SetWaitFormDescription(string description)
        {
            var f = aberto as WaitForm;
            if (f == null || f.IsDisposed) return;
            f.SetDescription(description);
            f.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) CloseWaitForm();
            base.Dispose(disposing);
        }
    }
}
