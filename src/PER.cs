namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The PER segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class PER
    {
    }
}
