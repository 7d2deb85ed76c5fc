namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The BCT segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class BCT
    {
    }
}
