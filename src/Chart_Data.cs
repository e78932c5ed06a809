namespace DashBoard
{
    /// <summary>
    /// Dado que acompanha um ponto do gráfico (SeriesPoint.Tag), como o total em dinheiro do dia
    /// ao lado do percentual plotado.
    /// </summary>
    public class Chart_Data<T>
    {
        public T Valor { get; private set; }

        public Chart_Data(T valor)
        {
            Valor = valor;
        }
    }
}
