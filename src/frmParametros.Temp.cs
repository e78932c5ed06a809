namespace DashBoard
{
    // TEMPORARIO: remover ao integrar frmParametros.Designer (o designer e os dois métodos vêm de lá).
    public partial class frmParametros
    {
        private void InitializeComponent() { }
        private void valorAnoAnterior(string codUnidade) { }
        private void inserirValorGridMeta() { }
    }
}
