namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The LDT segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class LDT
    {
    }
}
