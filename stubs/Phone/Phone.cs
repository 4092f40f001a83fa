// Stand-in for the Android phone that runs the app: its storage, its screen, its UI thread, its
// hardware buttons and the user's fingers. It starts the content server stand-in, shows the page on
// screen as Forms' Android platform would and prints the screen after every command.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Plugin.Vibrate;
using Plugin.XamJam.Screen;
using Plugin.XamJam.Screen.Abstractions;
using SelroVan.Server;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SelroVan.Phone
{
    public class Phone : IDisposable
    {
        readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        readonly Thread UiThread;
        readonly TextWriter Output;
        readonly List<AlertArguments> Alerts = new List<AlertArguments>();
        // What the last render showed: the texts a finger can reach, the rows a long press can
        // reach, the switches with their row's text, and the entries.
        readonly List<(string Text, Action Act)> Targets = new List<(string, Action)>();
        readonly List<(string Text, Cell Cell)> Rows = new List<(string, Cell)>();
        readonly List<(string Text, Switch Switch)> Switches = new List<(string, Switch)>();
        readonly List<View> Views = new List<View>();
        Page Shown;
        Cell LongPressed;

        public ContentServer Server { get; } = new ContentServer();
        public string Device { get; }
        public double Width { get; private set; }
        public double Height { get; private set; }
        public bool OnUiThread => Thread.CurrentThread == UiThread;

        public Phone(string device, double width, double height, TextWriter output)
        {
            Device = Path.GetFullPath(device);
            Width = width;
            Height = height;
            Output = output;
            UiThread = new Thread(Run) { IsBackground = true, Name = "UI" };
        }

        /// <summary>
        /// Lays out the phone's storage, starts the server stand-in, the platform and the app.
        /// </summary>
        public void Start()
        {
            // The device folder is Android's "/", HOME the app's data folder with its files folder.
            string home = Path.Combine(Device, "data/data/com.selrovan.app");
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            Environment.CurrentDirectory = Device;
            Environment.SetEnvironmentVariable("HOME", home);
            CrossScreen.Current.Size = new ScreenSize(Width, Height);

            Server.Start();
            Http.ServerAddress = Server.Address;
            CrossVibrate.Current.Vibrated += Vibrated;
            // Alerts open no dialog here, unlike Forms on Android; each one sent through
            // MessagingCenter waits in a list until a tap or Back answers it.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => Alerts.Add(alert));
            UiThread.Start();
            Invoke(() =>
            {
                Xamarin.Forms.Device.PlatformServices = new PlatformServices(this);
                Xamarin.Forms.Device.Info = new PhoneDeviceInfo(this);
                Ticker.SetDefault(new PhoneTicker(this));
                DependencyService.Register<ISystemResourcesProvider, SystemResources>();

                // A new process: the app's statics start as they are declared.
                App.SyncFinished = 0;
                App.SyncThemeFinished = 0;
                App.PlayListIds = new List<string>();
                App.PlayListIndex = 0;
                App.FirstStartDone = false;
                App.VideoBackMode = 0;
                App.InAppBuy_ThemeId = "";
                App.Nav_VideoStart = null;
                App.Nav_Hausapotheke = null;

                new App().SendStart();
            });
        }

        public void Dispose()
        {
            Queue.CompleteAdding();
            UiThread.Join(2000);
            CrossVibrate.Current.Vibrated -= Vibrated;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            Server.Dispose();
        }

        public void Print(string text)
        {
            lock (Output) Output.WriteLine(text);
        }

        void Vibrated(TimeSpan duration) => Print(string.Format("vibrate: {0} ms", duration.TotalMilliseconds));

        public void Post(Action action)
        {
            try
            {
                Queue.Add(action);
            }
            catch (InvalidOperationException)
            {
                // The phone is off.
            }
        }

        /// <summary>Runs action on the UI thread and waits for it.</summary>
        public void Invoke(Action action)
        {
            using var done = new ManualResetEventSlim();
            Post(() =>
            {
                try { action(); } finally { done.Set(); }
            });
            // The wait ends after 30 seconds whether or not the action ran, unlike
            // Device.InvokeOnMainThreadAsync, whose task completes only once the action has run.
            done.Wait(TimeSpan.FromSeconds(30));
        }

        void Run()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            foreach (Action action in Queue.GetConsumingEnumerable())
            {
                // An exception from an action is printed and the next action runs, whereas an
                // unhandled exception on a real Android main thread ends the app.
                try
                {
                    action();
                    Refresh();
                }
                catch (Exception e)
                {
                    Print("exception: " + e);
                }
            }
        }

        /// <summary>
        /// The page on screen is the top modal page, else the Detail's current page; a new one is
        /// laid out at the screen's size and appears, the old one disappears.
        /// </summary>
        void Refresh()
        {
            for (int i = 0; i < 10; i++)
            {
                // Only the top modal page or the current page of a NavigationPage Detail counts as
                // shown; any other Detail shows nothing here.
                Page page = App.Root?.Navigation.ModalStack.LastOrDefault() ?? (App.Root?.Detail as NavigationPage)?.CurrentPage;
                if (page == Shown) return;
                Shown?.SendDisappearing();
                Shown = page;
                LongPressed = null;
                if (page == null) return;
                // No renderers exist here, so the page is marked platform-enabled and laid out at
                // the full screen size by hand; on Android the renderers do this, and a navigation
                // bar takes part of the height.
                page.IsPlatformEnabled = true;
                page.Layout(new Rectangle(0, 0, Width, Height));
                page.SendAppearing();
            }
        }

        /// <summary>Carries out one command and returns the screen after it.</summary>
        public string Do(string command)
        {
            string[] words = command.Trim().Split(' ', 2);
            string arg = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "show":
                    break;
                case "wait":
                    if (double.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double seconds)) Thread.Sleep(TimeSpan.FromSeconds(seconds));
                    break;
                case "tap":
                    Invoke(() => Find(Targets, arg, t => t.Text).Act?.Invoke());
                    break;
                case "long":
                    Invoke(() => LongPressed = Find(Rows, arg, r => r.Text).Cell);
                    break;
                case "switch":
                    Invoke(() => { var s = Find(Switches, arg, r => r.Text).Switch; if (s != null) s.IsToggled = !s.IsToggled; });
                    break;
                case "type":
                    // Typing replaces the whole text of the first entry on screen in one step,
                    // where a phone's keyboard edits the focused entry key by key.
                    Invoke(() => { Render(); var entry = Views.OfType<Entry>().FirstOrDefault(); if (entry != null) entry.Text = arg; });
                    break;
                case "thumbs":
                    // What the thumb buttons' renderer does while a thumb rests on them.
                    Invoke(() => { Render(); foreach (var b in Views.OfType<FancyButton>()) b.TextColor = arg == "down" ? Color.Black : Color.White; });
                    break;
                case "back":
                    Invoke(Back);
                    break;
                case "menu":
                    // A modal page covers the whole window, the side menu included.
                    Invoke(() => { if (App.Root.Navigation.ModalStack.Count == 0) App.Root.IsPresented = true; });
                    break;
                case "rotate":
                    Invoke(() =>
                    {
                        (Width, Height) = (Height, Width);
                        CrossScreen.Current.Size = new ScreenSize(Width, Height);
                        Shown?.Layout(new Rectangle(0, 0, Width, Height));
                    });
                    break;
                default:
                    Print("unknown command: " + command);
                    break;
            }
            Thread.Sleep(100);
            string screen = "";
            Invoke(() => screen = Render());
            return screen;
        }

        /// <summary>Renders first, so that the command acts on what is on screen now.</summary>
        T Find<T>(List<T> list, string text, Func<T, string> textOf)
        {
            Render();
            // A finger is imitated by text, not by position: an exact match wins, then the first
            // text that contains the words in any case; with neither, default(T) comes back and
            // the command does nothing.
            T found = list.FirstOrDefault(t => textOf(t) == text);
            if (textOf(found) == null) found = list.FirstOrDefault(t => textOf(t).Contains(text, StringComparison.OrdinalIgnoreCase));
            if (textOf(found) == null) Print("not on screen: " + text);
            return found;
        }

        void Back()
        {
            if (Alerts.Count > 0)
            {
                Answer(Alerts[0], false);
            }
            else if (App.Root.IsPresented)
            {
                App.Root.IsPresented = false;
            }
            else if (App.Root.Navigation.ModalStack.LastOrDefault() is Page modal)
            {
                if (!modal.SendBackButtonPressed()) modal.Navigation.PopModalAsync();
            }
            else
            {
                App.Root.SendBackButtonPressed();
            }
        }

        void Answer(AlertArguments alert, bool result)
        {
            Alerts.Remove(alert);
            alert.SetResult(result);
        }

        /// <summary>
        /// The screen: the page's title and its visible elements in order, the side menu while it
        /// is open and the alerts on top. Taps reach the top layer only.
        /// </summary>
        string Render()
        {
            Targets.Clear();
            Rows.Clear();
            Switches.Clear();
            Views.Clear();
            var lines = new List<string>();
            if (Shown != null)
            {
                lines.Add("== " + Shown.Title + " ==");
                lines.AddRange(Walk(Shown));
            }
            if (App.Root != null && App.Root.IsPresented)
            {
                Targets.Clear();
                Rows.Clear();
                lines.Add("== menu ==");
                lines.AddRange(Walk(App.Root.Master));
            }
            if (Alerts.Count > 0)
            {
                Targets.Clear();
                foreach (AlertArguments alert in Alerts.ToList())
                {
                    lines.Add("== alert: " + alert.Title + " ==");
                    lines.Add(alert.Message);
                    foreach (var (text, result) in new[] { (alert.Accept, true), (alert.Cancel, false) })
                    {
                        if (text == null) continue;
                        lines.Add("[" + text + "]");
                        Targets.Add((text, () => Answer(alert, result)));
                    }
                }
            }
            return string.Join("\n", lines) + "\n";
        }

        List<string> Walk(Element element)
        {
            var lines = new List<string>();
            if (element is VisualElement visual && !visual.IsVisible) return lines;
            if (element is View view) Views.Add(view);
            switch (element)
            {
                case Button button:
                    lines.Add("[" + button.Text + "]");
                    Targets.Add((button.Text, button.SendClicked));
                    return lines;
                case Label label:
                    if (string.IsNullOrEmpty(label.Text)) return lines;
                    lines.Add(label.Text);
                    if (Tapper(label) is Action tap) Targets.Add((label.Text, tap));
                    return lines;
                case Entry entry:
                    lines.Add("<" + entry.Placeholder + ": " + entry.Text + ">");
                    return lines;
                case Switch toggle:
                    lines.Add(toggle.IsToggled ? "(switch on)" : "(switch off)");
                    Switches.Add((null, toggle));
                    return lines;
                case Image image:
                    if (image.Source is FileImageSource file) lines.Add("{" + FileName(file.File) + "}");
                    return lines;
                case ProgressBar bar:
                    lines.Add(string.Format("progress {0:0} %", bar.Progress * 100));
                    return lines;
                case WebView web:
                    lines.Add("web: " + (web.Source is HtmlWebViewSource html ? html.Html : (web.Source as UrlWebViewSource)?.Url));
                    return lines;
                case ListView list:
                    for (int i = 0; i < list.TemplatedItems.Count; i++)
                    {
                        Cell cell = list.TemplatedItems[i];
                        int index = i;
                        string row = cell is TextCell text ? text.Text + (string.IsNullOrEmpty(text.Detail) ? "" : " · " + text.Detail)
                            : cell is ViewCell viewCell ? Row(Walk(viewCell.View)) : "";
                        lines.Add("- " + row);
                        Targets.Add((row, () => list.NotifyRowTapped(index, cell)));
                        Rows.Add((row, cell));
                        if (cell != LongPressed) continue;
                        // Context actions show as buttons under the long-pressed row, and a tap on
                        // one hides them, in place of the contextual action bar Forms shows on
                        // Android.
                        foreach (MenuItem action in cell.ContextActions)
                        {
                            lines.Add("  [" + action.Text + "]");
                            Targets.Add((action.Text, () => { LongPressed = null; ((IMenuItemController)action).Activate(); }));
                        }
                    }
                    return lines;
            }
            foreach (Element child in ((IElementController)element).LogicalChildren)
            {
                lines.AddRange(Walk(child));
            }
            if (element is StackLayout stack && stack.Orientation == StackOrientation.Horizontal && lines.Count > 0)
            {
                return new List<string> { Row(lines) };
            }
            return lines;
        }

        /// <summary>One line of the screen; the switches in it are known by its text.</summary>
        string Row(List<string> parts)
        {
            string row = string.Join("  ", parts);
            for (int i = 0; i < Switches.Count; i++)
            {
                if (Switches[i].Text == null) Switches[i] = (row, Switches[i].Switch);
            }
            return row;
        }

        /// <summary>The tap of the nearest tap gesture on the element or around it.</summary>
        static Action Tapper(Element element)
        {
            for (; element is View view; element = element.Parent)
            {
                if (view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap)
                {
                    return () => tap.SendTapped(view);
                }
            }
            return null;
        }

        /// <summary>A file of the app's files folder is shown relative to it.</summary>
        static string FileName(string file)
        {
            string files = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            return files != "" && file.StartsWith(files + "/") ? file.Substring(files.Length + 1) : file;
        }
    }

    class UiContext : SynchronizationContext
    {
        readonly Phone Phone;

        public UiContext(Phone phone)
        {
            Phone = phone;
        }

        public override void Post(SendOrPostCallback callback, object state) => Phone.Post(() => callback(state));

        public override void Send(SendOrPostCallback callback, object state)
        {
            if (Phone.OnUiThread) callback(state);
            else Phone.Invoke(() => callback(state));
        }

        public override SynchronizationContext CreateCopy() => this;
    }
}
