namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The MEA segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class MEA
    {
    }
}
