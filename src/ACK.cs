namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The ACK segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class ACK
    {
    }
}
