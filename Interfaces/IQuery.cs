namespace Interfaces
{
    /// <summary>
    /// One online service: Query fills Result (HTML) and Success; Panel holds its settings.
    /// </summary>
    public interface IQuery
    {
        string Name { get; }
        System.Drawing.Image Logo { get; }
        IPanel Panel { get; set; }
        string Result { get; }
        bool Success { get; }
        System.TimeSpan Timeout { get; set; }
        void Query(string i_Str);
    }
}
