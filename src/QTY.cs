namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The QTY segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class QTY
    {
    }
}
