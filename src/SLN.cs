namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The SLN segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class SLN
    {
    }
}
