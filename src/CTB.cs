namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The CTB segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class CTB
    {
    }
}
