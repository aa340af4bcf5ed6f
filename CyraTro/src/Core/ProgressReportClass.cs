namespace CyraTro.Core
{
    /// <summary>
    /// ProgressReportClass
    /// Prazdna zprava o prubehu, kterou nese JalvariaEventArgs.
    /// </summary>
    public class ProgressReportClass
    {
    }
}
