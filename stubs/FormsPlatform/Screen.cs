// Stand-in for the phone's screen and touch: after each command it prints the visible page (its
// named views with their text, placeholder, switch and enabled state, and the WebView's source),
// once the handlers the command started have finished. Commands: type NAME TEXT, tap NAME,
// toggle NAME, tab N, go URL, back, quit.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace FormsPlatform
{
    public class Screen
    {
        readonly UiThread ui;

        Screen(UiThread ui) => this.ui = ui;

        /// <summary>
        /// Brings up the platform and creates the app on its UI thread.
        /// </summary>
        public static Screen Start(Func<Application> createApp)
        {
            var screen = new Screen(PlatformServices.Init());
            screen.ui.Invoke(() => Application.Current = createApp());
            return screen;
        }

        /// <summary>
        /// Reads commands until quit or the end of the input, printing the page after each.
        /// </summary>
        public void Run(TextReader input, TextWriter output)
        {
            output.Write(Show());
            string line;
            while ((line = input.ReadLine()) != null && line.Trim() != "quit")
            {
                if (line.Trim().Length > 0)
                    output.Write(Do(line));
            }
        }

        /// <summary>
        /// Runs one command as the user's touch would and gives the page it leaves.
        /// </summary>
        public string Do(string command)
        {
            var parts = command.Trim().Split(new[] { ' ' }, 2);
            var rest = parts.Length > 1 ? parts[1] : "";
            string error = null;
            ui.Invoke(() =>
            {
                try
                {
                    error = Run(parts[0], rest);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            });
            return (error == null ? "" : error + Environment.NewLine) + Show();
        }

        string Run(string verb, string rest)
        {
            switch (verb)
            {
                case "type":
                    var words = rest.Split(new[] { ' ' }, 2);
                    // Typing on a phone changes the Entry's text one keystroke at a time, so
                    // TextChanged handlers see each partial text. Here the whole text arrives in
                    // one assignment, so those handlers run once.
                    Find<Entry>(words[0]).Text = words.Length > 1 ? words[1] : "";
                    return null;
                case "tap":
                    var button = Find<Button>(rest);
                    if (!button.IsEnabled)
                        return rest + " is disabled";
                    ((IButtonController)button).SendClicked();
                    return null;
                case "toggle":
                    var toggle = Find<Switch>(rest);
                    toggle.IsToggled = !toggle.IsToggled;
                    return null;
                case "tab":
                    var tabs = Application.Current.MainPage as TabbedPage ?? throw new InvalidOperationException("No tabs on this page");
                    tabs.CurrentPage = tabs.Children[int.Parse(rest)];
                    return null;
                case "go":
                    var web = Find<WebView>(null);
                    var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = rest }, rest);
                    ((IWebViewController)web).SendNavigating(navigating);
                    if (navigating.Cancel)
                        return "Navigation to " + rest + " cancelled";
                    // On a phone the WebView loads the URL and then raises Navigated with the
                    // result of that load, which can be a failure or a timeout. This stub loads
                    // nothing and always reports Success.
                    web.Source = rest;
                    ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, rest, WebNavigationResult.Success));
                    return null;
                case "back":
                    // On an Android phone an unhandled back press falls through to the activity's
                    // own back handling, which usually closes the app. Here the command only
                    // prints "Back leaves the app", and the app and its page stay as they were.
                    return Application.Current.MainPage.SendBackButtonPressed() ? "Back handled by the page" : "Back leaves the app";
                default:
                    return "Unknown command: " + verb;
            }
        }

        static Page VisiblePage(out string where)
        {
            Page page = Application.Current.MainPage;
            where = page.GetType().Name;
            while (true)
            {
                if (page is TabbedPage tabs)
                {
                    where += ", tab " + tabs.Children.IndexOf(tabs.CurrentPage) + " of " + tabs.Children.Count;
                    page = tabs.CurrentPage;
                }
                else if (page is NavigationPage navigation)
                {
                    page = navigation.CurrentPage;
                    where += " > " + page.GetType().Name;
                }
                else
                    return page;
            }
        }

        static T Find<T>(string name) where T : Element
        {
            return Visible(VisiblePage(out _)).OfType<T>().FirstOrDefault(e => name == null || e.StyleId == name)
                ?? throw new InvalidOperationException("No " + typeof(T).Name + " " + name + " on this page");
        }

        static System.Collections.Generic.IEnumerable<Element> Visible(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var descendant in Visible(child))
                    yield return descendant;
        }

        /// <summary>
        /// The visible page as text: where it is, then one line for each named view.
        /// </summary>
        public string Show()
        {
            var text = new StringBuilder();
            ui.Invoke(() =>
            {
                text.AppendLine("--- " + Describe());
            });
            return text.ToString();
        }

        static string Describe()
        {
            var page = VisiblePage(out var where);
            var text = new StringBuilder(where + " ---" + Environment.NewLine);
            foreach (var element in Visible(page).Where(e => !string.IsNullOrEmpty(e.StyleId)))
            {
                var line = DescribeView(element);
                if (line != null)
                    text.AppendLine("  " + (element is ContentView ? element.GetType().Name : element.StyleId) + ": " + line + (element is VisualElement v && !v.IsEnabled ? " (disabled)" : ""));
            }
            return text.ToString();
        }

        static string DescribeView(Element element)
        {
            switch (element)
            {
                case Entry entry:
                    var shown = entry.IsPassword ? new string('*', (entry.Text ?? "").Length) : entry.Text;
                    return "[" + shown + "]" + (string.IsNullOrEmpty(entry.Text) && !string.IsNullOrEmpty(entry.Placeholder) ? " placeholder " + entry.Placeholder : "");
                case Label label:
                    return label.Text;
                case Button button:
                    return "(" + button.Text + ")";
                case Switch toggle:
                    return toggle.IsToggled ? "on" : "off";
                case WebView web:
                    return web.Source is UrlWebViewSource url ? url.Url : (web.Source as HtmlWebViewSource)?.Html;
                case ContentView view:
                    return string.Join(" ", Visible(view).OfType<Label>().Select(l => l.Text).Where(t => !string.IsNullOrEmpty(t)));
                default:
                    return null;
            }
        }
    }
}
