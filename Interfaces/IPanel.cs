namespace Interfaces
{
    /// <summary>
    /// The settings panel of a service; Settings is the string the main window stores for it.
    /// </summary>
    public interface IPanel
    {
        void Show();
        void Hide();
        string Settings { get; set; }
    }
}
