namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The G53 segment. Process creates one, but nothing fills or renders it yet.
    /// </summary>
    class G53
    {
    }
}
