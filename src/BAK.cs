namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The BAK segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class BAK
    {
    }
}
