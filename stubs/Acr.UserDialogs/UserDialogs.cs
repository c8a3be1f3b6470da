// Stand-in for Acr.UserDialogs (not served here): only the loading dialog that the pages open,
// shown as "(Loading)" on the text screen as it opens.
using System;

namespace Acr.UserDialogs
{
    public enum MaskType
    {
        Black,
        Clear,
        Gradient,
        None
    }

    public interface IProgressDialog : IDisposable
    {
    }

    public interface IUserDialogs
    {
        IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; }
    }

    /// <summary>
    /// The dialogs of the text screen: a loading dialog prints its title as it opens; the page
    /// printed after the command is the one left once it was disposed.
    /// </summary>
    public class ScreenDialogs : IUserDialogs
    {
        public IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null)
        {
            if (show)
                Console.WriteLine("(" + title + ")");
            return new ProgressDialog();
        }

        class ProgressDialog : IProgressDialog
        {
            public void Dispose()
            {
            }
        }
    }
}
