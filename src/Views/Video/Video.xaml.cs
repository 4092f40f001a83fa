/*
 * Plays a clip as a run of still frames, swapped in a timed loop, while both thumb buttons are
 * held or auto-play is on. ItemCnfg.Videos lists the clips, each as name, frame count and repeat
 * count. SetImg builds the frames for the clip at VideoIndex and starts runImg. After the clip's
 * last pass, runImg moves VideoIndex on and calls SetImg again. Once every clip has played, SetImg
 * opens the finished page. A TextColor of Black on a thumb button counts as held, and every change
 * to that property goes through CheckVideoRunning, which starts or stops playback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelroVan.Code;
using SelroVan.Code.Themes;
using SelroVan.Code.Screen;
using SQLite;

namespace SelroVan.Views.Video
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Video : ContentPage
    {
        private SelroVan.Themes.Item Item;
        private ItemConfig ItemCnfg;
        private List<string> Imgs;
        private bool VideoRunning = false;
        private bool VideoWasRunning = false;
        private double winWidth = 0;
        private double winHeight = 0;
        private int VideoIndex = 0;
        private int VideoPlayedCount = 0;
        private bool Finished = false;
        private double Progress_All = 0;
        private double Progress_Ix = 0;
        private bool AutoPlay = false;

        private bool OnUnLoad = false;

        private bool IsFromPlaylistAfterFirstVideo = false;

        private FancyButton ThumbLeft = new FancyButton();
        private FancyButton ThumbRight = new FancyButton();
        
        public Video(SelroVan.Themes.Item _Item, ItemConfig _ItemCnfg)
        {
            InitializeComponent();
            this.Item = _Item;
            this.ItemCnfg = _ItemCnfg;
            NavigationPage.SetTitleIcon(this, "logo.png");
            this.Title = this.getTitle();
            this.lbl_ThemeText.Text = this.Title;

            this.InitTouchButtons();

            this.Video_Text1.Text = TranslationManager.Get("Video_Text1");
            this.BtnBack.Text = TranslationManager.Get("Back");

            // Playback without holding the thumbs is turned on only when this stored setting is
            // exactly "1".
            TableQuery autoPlay = TableQuery.Get("7");
            if (autoPlay != null && autoPlay.Value != null && autoPlay.Value == "1")
            {
                this.AutoPlay = true;
            }
        }

        private string getTitle()
        {
            // Any culture other than the nine listed falls back to the English title.
            switch (TranslationManager.GetCultureShort())
            {
                case "de":
                    return this.Item.Title_De;
                case "en":
                    return this.Item.Title_En;
                case "fr":
                    return this.Item.Title_Fr;
                case "es":
                    return this.Item.Title_Es;
                case "it":
                    return this.Item.Title_It;
                case "th":
                    return this.Item.Title_Th;
                case "ar":
                    return this.Item.Title_Ar;
                case "zh":
                    return this.Item.Title_Zh;
                case "fa":
                    return this.Item.Title_Fa;
                default:
                    return this.Item.Title_En;
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.OnUnLoad = false;

            this.InitLayout();
            this.SetImg();

            //Playlist
            if (App.PlayListIds.Count > 0 && App.PlayListIndex >= 1)
            {
                this.ThumbLeft.TextColor = Color.Black;
                this.ThumbRight.TextColor = Color.Black;
                this.IsFromPlaylistAfterFirstVideo = true;
            }

            if(this.AutoPlay == true)
            {
                this.CheckVideoRunning();
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Makes the running runImg loop end on its next tick.
            this.OnUnLoad = true;
            //Playlist
            if (this.Finished == false)
            {
                App.PlayListIds.Clear();
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Layout is redone only when both width and height have changed, as on a rotation. A
            // change in width alone is ignored.
            if (this.winWidth == 0 || this.winWidth != width)
            {
                if (this.winHeight == 0 || this.winHeight != height)
                {
                    this.winWidth = width;
                    this.winHeight = height;
                    this.InitLayout(width, height);
                }
            }
        }
        private void InitLayout(double width = 0, double height = 0)
        {
            // The arguments are replaced by the page's current size. Before the first layout that
            // size is zero or less, so the screen size is used instead.
            width = this.Width;
            height = this.Height;

            if (width <= 0)
            {
                Screen s = Screen.Get();
                width = s.Width;
                height = s.Height;
            }

            double ImgWidth = 500;
            // Wider than 500, the 500-wide frame panel is centred. At width 800 the offset is 150,
            // so the thumbs go to x 264 and x 416.
            if (width > 500)
            {
                double offset = (width - 500) / 2;
                AbsoluteLayout.SetLayoutBounds(this.PanelImgs, new Rectangle(offset, 0, 500, 285));

                AbsoluteLayout.SetLayoutBounds(this.ThumbLeft, new Rectangle((offset + 114), 92, 110, 110));
                AbsoluteLayout.SetLayoutBounds(this.ThumbRight, new Rectangle((offset + 266), 92, 110, 110));
            }
            else
            {
                ImgWidth = width;
                AbsoluteLayout.SetLayoutBounds(this.PanelImgs, new Rectangle(0, 0, width, 285));

                // Narrower, the panel fills the width and the thumbs are spread around the middle.
                // At width 400, w = (200 - 110) / 2 = 45, so the thumbs go to x 59 and x 400 - 45
                // - 120 = 235.
                double w = (width / 2 - 110) / 2;
                double b1x = w + 14;
                double b2x = (width - w - 120);

                AbsoluteLayout.SetLayoutBounds(this.ThumbLeft, new Rectangle(b1x, 92, 110, 110));
                AbsoluteLayout.SetLayoutBounds(this.ThumbRight, new Rectangle(b2x, 92, 110, 110));
            }

            foreach (View i in this.PanelImgs.Children)
            {
                i.WidthRequest = ImgWidth;
            }

            // The panel is hidden after each layout; runImg shows it again on its next tick while
            // playback is running.
            this.PanelImgs.IsVisible = false;
        }

        private void InitTouchButtons()
        {
            this.ThumbLeft.Text = "";
            this.ThumbLeft.WidthRequest = 100;
            this.ThumbLeft.HeightRequest = 100;
            this.ThumbLeft.BackgroundColor = Color.White;
            // A white TextColor means the thumb is not held; CheckVideoRunning treats only Black
            // as held.
            this.ThumbLeft.TextColor = Color.White;
            this.ThumbLeft.BorderRadius = 140;
            this.ThumbLeft.PropertyChanged += ThumbLeft_PropertyChanged;
            this.ThumbLeft.Image = new FileImageSource()
            {
                File = "daumen_l.png",
            };

            this.ThumbRight.Text = "";
            this.ThumbRight.WidthRequest = 100;
            this.ThumbRight.HeightRequest = 100;
            this.ThumbRight.BackgroundColor = Color.White;
            this.ThumbRight.TextColor = Color.White;
            this.ThumbRight.BorderRadius = 140;
            this.ThumbRight.PropertyChanged += ThumbRight_PropertyChanged;
            this.ThumbRight.Image = new FileImageSource()
            {
                File = "daumen_r.png",
            };

            // These starting positions are replaced by InitLayout once the page size is known.
            this.Panel.Children.Add(this.ThumbLeft, new Xamarin.Forms.Rectangle(105, 88, 110, 110));
            this.Panel.Children.Add(this.ThumbRight, new Xamarin.Forms.Rectangle(266, 88, 110, 110));
        }

        private void ThumbLeft_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e != null)
            {
                if (e.PropertyName == "TextColor")
                {
                    this.CheckVideoRunning();
                }
            }
        }

        private void ThumbRight_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e != null)
            {
                if (e.PropertyName == "TextColor")
                {
                    this.CheckVideoRunning();
                }
            }
        }

        private void CheckVideoRunning()
        {
            // Auto-play, or both thumbs held, starts playback and remembers that it was running.
            if (this.AutoPlay == true || (this.ThumbLeft.TextColor == Color.Black && this.ThumbRight.TextColor == Color.Black))
            {
                this.VideoWasRunning = true;
                this.SetVideoRunning(true);
                return;
            }

            // Once playback is running, holding just one thumb keeps it going. After a playlist
            // start, letting go of either thumb stops it.
            if (this.VideoWasRunning == true)
            {
                if(this.ThumbLeft.TextColor == Color.Black || this.ThumbRight.TextColor == Color.Black)
                {
                    if(this.IsFromPlaylistAfterFirstVideo == false)
                    {
                        this.SetVideoRunning(true);
                        return;
                    }
                }
            }

            // Stopping clears both flags. SetVideoRunning reads VideoWasRunning before it is
            // cleared, which is what makes it vibrate.
            this.SetVideoRunning(false);
            this.VideoWasRunning = false;
            this.IsFromPlaylistAfterFirstVideo = false;
        }

        private void SetVideoRunning(bool Running)
        {
            if (Running)
            {
                this.VideoRunning = true;
                this.ThumbLeft.Opacity = 0;
                this.ThumbRight.Opacity = 0;
                this.HelpText.IsVisible = false;
                this.BackPanel.IsVisible = false;
            }
            else
            {
                this.ThumbLeft.Opacity = 1;
                this.ThumbRight.Opacity = 1;
                this.VideoRunning = false;
                this.HelpText.IsVisible = true;
                this.BackPanel.IsVisible = true;

                // Vibrates only when a running clip stops, not when the page starts in the stopped
                // state.
                if(this.VideoWasRunning == true)
                {
                    SelroVan.Code.Device.Vibrate.Do(1);
                }
            }
            // The back panel stays visible while playback continues without both thumbs held, such
            // as under auto-play or with one thumb.
            if (this.ThumbLeft.TextColor != Color.Black || this.ThumbRight.TextColor != Color.Black)
            {
                this.BackPanel.IsVisible = true;
            }
        }

        public void SetImg()
        {
            if (this.ItemCnfg.Videos == null || this.ItemCnfg.Videos.Count <= 0)
            {
                return;
            }

            // Every clip has played, so the page closes and the finished page for this item opens.
            if (this.VideoIndex >= this.ItemCnfg.Videos.Count)
            {
                this.Finished = true;
                this.Navigation.PopModalAsync();
                App.Root.NavigateToThemeFinished(this.Item, this.ItemCnfg);
                return;
            }

            // Total frames over all clips is computed once and is the denominator for the progress
            // bar. Each clip plays one pass more than its repeat count, so for clips of 10×3 and
            // 20×2 the total is 10×4 + 20×3 = 100.
            if (this.Progress_All == 0)
            {
                foreach (List<string> v in this.ItemCnfg.Videos)
                {
                    int c = 0;
                    int mx = 0;
                    // A clip whose counts don't parse adds nothing to the total.
                    if (int.TryParse(v[1], out c) && int.TryParse(v[2], out mx))
                    {
                        this.Progress_All += (c * (mx + 1));
                    }
                }
            }

            this.Imgs = this.ItemCnfg.Videos[this.VideoIndex];
            if (this.Imgs == null || this.Imgs.Count == 0)
            {
                return;
            }

            // Normal frames are loaded from the item's theme folder under Documents. The folder
            // uses the lowercased item id, while the clip name keeps its case.
            string path = string.Format("{0}/theme/{1}/", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments).TrimEnd('/'), this.Item.Id.ToLower());

            bool isVorbereitung = false;
            // A name containing "vorbereitung" loads its frames from the app's bundled files. The
            // word is removed from the lowercased name, so "Vorbereitung_A" gives f__a_0.jpg,
            // f__a_1.jpg and so on.
            if (this.Imgs[0].ToLower().Contains("vorbereitung"))
            {
                path = "";
                isVorbereitung = true;
            }

            int counter = 0;
            int.TryParse(this.Imgs[1], out counter);

            this.PanelImgs.Children.Clear();

            for (int i = 0; i < counter; i++)
            {
                Image img = new Image();
                img.WidthRequest = 500;
                img.HeightRequest = 281;
                img.Aspect = Aspect.AspectFill;
                if (isVorbereitung == false)
                {
                    img.Source = string.Format("{0}f_{1}_{2}.jpg", path, this.Imgs[0], i);
                }
                else
                {
                    img.Source = ImageSource.FromFile(string.Format("{0}f_{1}_{2}.jpg", path, this.Imgs[0].ToLower().Replace("vorbereitung", ""), i));
                }

                // Only the first frame starts visible; runImg then shows one frame at a time.
                if (i > 0)
                {
                    img.IsVisible = false;
                }

                this.PanelImgs.Children.Add(img, new Point(0, 0));
            }

            // Resizes the new frames to the current layout width; this also hides the panel until
            // playback runs.
            this.InitLayout();
            this.runImg();
            
        }

        private async void runImg()
        {
            int ix = 0;
            int Max = this.PanelImgs.Children.Count - 1;
            // Starts with the last frame as the one to hide, so the first swap to frame 0 hides
            // nothing that is visible.
            Image LastImage = (Image)this.PanelImgs.Children[Max];

            int MaxPlayedCount = 0;
            int.TryParse(this.Imgs[2], out MaxPlayedCount);
            
            // Integer maths: with 10 repeats this is 10 - 300 / 100 = 7. After the seventh pass
            // the frame delay drops from 15 ms to 5 ms.
            int MostPlayedCount = MaxPlayedCount - MaxPlayedCount * 30 /100; // Max -30%

            int TimeoutDelay = 15;

            bool Whilerun = true;

            // Ticks every TimeoutDelay milliseconds. While playback is paused it only waits,
            // keeping the current frame and pass count.
            while (Whilerun)
            {
                // After the page is left, one more delay runs, no frame advances, and the loop
                // ends.
                if (this.OnUnLoad == true)
                {
                    Whilerun = false;
                    this.VideoRunning = false;
                }

                await Task.Delay(TimeoutDelay);
                if (this.VideoRunning)
                {
                    this.PanelImgs.IsVisible = true;

                    Image ItemImage = (Image)this.PanelImgs.Children[ix];
                    LastImage.IsVisible = false;
                    ItemImage.IsVisible = true;
                    LastImage = ItemImage;
                    ix++;

                    this.Progress_Ix++;

                    // A full pass has ended. The clip plays passes until the count goes over
                    // MaxPlayedCount, so 3 repeats give 4 passes, which matches the total in
                    // Progress_All.
                    if (ix > Max)
                    {
                        setProgress();

                        ix = 0;

                        this.VideoPlayedCount++;

                        if (this.VideoPlayedCount > MaxPlayedCount)
                        {
                            this.VideoIndex++;
                            this.VideoPlayedCount = 0;
                            Whilerun = false;
                            // This loop stops, and SetImg starts a fresh runImg for the next clip
                            // or ends the page.
                            this.SetImg();
                        }
                        else if (this.VideoPlayedCount > MostPlayedCount)
                        {
                            TimeoutDelay = 5;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called at the end of each pass and not awaited, so the 500 ms bar animation runs
        /// alongside the frame loop.
        /// </summary>
        private async Task<int> setProgress()
        {
            // The ratio reaches 1 with the last frame, as Progress_All counts every pass of every
            // clip.
            double zeroToOne = this.Progress_Ix / this.Progress_All;

            await this.progress.ProgressTo(zeroToOne, 500, Easing.Linear);
            return 0;
        }

        protected void BackClicked(object sender, EventArgs e)
        {
            // The back target depends on App.VideoBackMode; any value other than 1, 2 or 3 goes
            // home.
            switch (App.VideoBackMode)
            {
                case 1:
                    App.Root.NavigateToAllThemes();                    
                    break;
                    
                case 2:
                    App.Root.NavigateToHausapotheke();
                    break;

                case 3:
                    App.Root.NavigateToMeineHausapotheke();
                    break;
                
                default:
                    App.Root.NavigateToHome();
                    break;
            }
            this.Navigation.PopModalAsync();
        }

    }
}
