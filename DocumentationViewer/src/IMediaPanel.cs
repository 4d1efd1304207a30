/*
 * Declares a panel contract: show, hide, navigate to a file, and return error text.
 */
namespace DocumentationViewer
{
    public interface IMediaPanel
    {
        void ShowPanel();
        void HidePanel();

        bool Navigate(string file);

        string GetError();
    }
}
