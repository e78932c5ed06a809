using DevExpress.XtraWaitForm;

namespace DashBoard
{
    /// <summary>
    /// Tela de espera mostrada pelos SplashScreenManager dos formulários enquanto as consultas rodam.
    /// </summary>
    public partial class WaitForm1 : WaitForm
    {
        public WaitForm1()
        {
            InitializeComponent();
        }

        #region Overrides

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            this.lblCaption.Text = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            this.lblDescricao.Text = description;
        }

        #endregion
    }
}
