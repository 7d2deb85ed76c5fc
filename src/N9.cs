namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The N9 segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class N9
    {
    }
}
