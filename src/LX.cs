namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The LX segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class LX
    {
    }
}
