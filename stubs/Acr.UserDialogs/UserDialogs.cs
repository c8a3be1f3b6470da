// Stand-in for Acr.UserDialogs (not served here): only the loading dialog that the pages open,
// shown as "Loading" until it is disposed.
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
        string Title { get; }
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
    /// The dialogs of the text screen: the open loading dialog is the one its screen shows.
    /// </summary>
    public class ScreenDialogs : IUserDialogs
    {
        public IProgressDialog Showing { get; private set; }

        public IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null)
        {
            var dialog = new ProgressDialog(this, title);
            if (show)
                Showing = dialog;
            return dialog;
        }

        class ProgressDialog : IProgressDialog
        {
            readonly ScreenDialogs owner;

            public ProgressDialog(ScreenDialogs owner, string title)
            {
                this.owner = owner;
                Title = title;
            }

            public string Title { get; }

            public void Dispose()
            {
                if (owner.Showing == this)
                    owner.Showing = null;
            }
        }
    }
}
