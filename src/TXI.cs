namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The TXI segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class TXI
    {
    }
}
