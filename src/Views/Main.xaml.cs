/*
 * Builds the app's home page: a strip of news buttons, a set of theme tiles, and header buttons
 * sized to the screen width and orientation. News is first shown from the text cached under key
 * "8", then refreshed from the server in the background and redrawn on the UI thread. Each
 * appearance calls Start. On the first run Start launches a full sync, then either pushes
 * SyncFirstTime when no config exists or renders the layout. RenderLayout runs Load to rebuild the
 * tiles from tracking entries and config items, and SizeChanged runs it again whenever the width
 * changes. Header buttons either replace the root page's Detail or push onto this page's stack.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SelroVan.Themes;

using SelroVan.Code.News;
using Newtonsoft.Json;

using SelroVan.Views.News;
using SelroVan.Code.Screen;


namespace SelroVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class Main : ContentPage
    {
        /// <summary>
        /// Null until a config exists. OrientationChanged does nothing while it is null, and Load
        /// reads its Items.
        /// </summary>
        private Config Cnfg;
        /// <summary>
        /// Decides one or two tiles per row in Load and the header button width in RenderLayout.
        /// </summary>
        private Screen.OrientationType ScreenOrientation = Screen.OrientationType.Portrait; 
        /// <summary>
        /// Set while Load runs so that a nested call returns at once instead of building the tiles
        /// twice.
        /// </summary>
        private bool IsRendering = false;
        /// <summary>
        /// Width of the last layout pass. OrientationChanged compares against it so that a
        /// SizeChanged with the same width does no work.
        /// </summary>
        private double LastRenderWidth = 0;
        /// <summary>
        /// Basis of all tile and header widths. It comes from the page Width, the screen, or a
        /// resized page.
        /// </summary>
        private double ScreenWidth;
        List<NewsData> newsD;

        public Main()
        {
            InitializeComponent();

            NavigationPage.SetTitleIconImageSource(this, "logo.png");

            this.Title = "5d SelroVan";

            AllThemes.Text = TranslationManager.Get("All_Themes");
            BtnHausApotheke.Text = TranslationManager.Get("Haus_Apotheke");
            BtnMyHausApotheke.Text = TranslationManager.Get("Meine_Haus_Apotheke");
            BtnVideoHinweis.Text = TranslationManager.Get("Video_Hinweis");
            BtnVitalCode.Text = TranslationManager.Get("Vital_Code");
            BtnLng.Text = TranslationManager.Get("Language");
            BtnSettings.Text = TranslationManager.Get("Settings");
            BtnHelp.Text = TranslationManager.Get("Help");
            BtnContact.Text = TranslationManager.Get("Contact");

            // Shows the cached news right away, even offline. syncNews then fetches fresh news off
            // the UI thread and redraws once the reply is stored.
            loadNews();
            syncNews();
        }


        /// <summary>
        /// Runs on a worker thread. It stores the raw server response under key "8" and rebuilds
        /// the news buttons on the UI thread. Any failure, such as no network, is swallowed and the
        /// cached news stays visible; a reply that is not a news list leaves the cache as it is.
        /// </summary>
        public async void syncNews()
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
               
                try
                {
                    // Device.OS is formatted into the query string, giving for example
                    // "&os=Android".
                    string result =  Http.GetFromServer(Http.Functions.News, string.Format("&os={0}", Device.OS.ToString()));
                    if (JsonConvert.DeserializeObject<List<NewsData>>(result) == null) return;
                  
                    var storage = new TableQuery();
                    storage.Id = "8";
                    storage.Value = result;
                    TableQuery.Save(storage);

                    // loadNews changes the children of TopNews, which must happen on the UI
                    // thread. It rereads the text just saved to storage rather than using result.
                    Device.BeginInvokeOnMainThread(() => {
                       
                        loadNews();

                    });

                }
                catch (Exception ex) { }
            });
        }




        /// <summary>
        /// Rebuilds TopNews from the stored news text. It clears the existing buttons so that a
        /// repeat call does not duplicate them, then adds one yellow button per item in list order.
        /// Each button carries its NewsData in CommandParameter for BtnNews_Clicked. Nothing
        /// changes when nothing is stored, and parse errors are caught and ignored.
        /// </summary>
        public void loadNews() {

            try
            {
                TableQuery storage = TableQuery.Get("8");
                if (storage != null && storage.Value != null)
                {
                    newsD = JsonConvert.DeserializeObject<List<NewsData>>(storage.Value);


                    if (TopNews.Children.Count > 0)
                    {
                        TopNews.Children.Clear();
                    }


                    foreach (var item in newsD)
                    {
                        Button v = new Button();

                        v.Text = item.Title;
                        v.TextColor = Color.Black;
                        v.BackgroundColor = Color.FromHex("#ffd600");
                        // No Command is set, so CommandParameter only carries the item for the
                        // Clicked handler to read back.
                        v.CommandParameter = item;

                        v.Clicked += BtnNews_Clicked;
                        TopNews.Children.Add(v);
                    }
                }

            }
            catch (Exception ex) { }
      

        }


        /// <summary>
        /// Casts sender to Button and its parameter to NewsData. Only the buttons built in loadNews
        /// subscribe to this handler, so both casts hold. The News page is pushed onto this page's
        /// stack, so back returns home.
        /// </summary>
        private void BtnNews_Clicked(object sender, EventArgs e)
        {

            NewsData it = (NewsData)(((Button)sender).CommandParameter);

            SelroVan.Views.News.News nw = new SelroVan.Views.News.News();

            nw.LabelHeadline = it.Title;
            nw.LabelText = it.Content;
            Navigation.PushAsync(nw);

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            App.VideoBackMode = 0;

            // Width is not yet known before the first layout pass (Xamarin reports -1), so the
            // screen width from Screen.Get is used instead.
            ScreenWidth = Width;
            if (ScreenWidth <=0)
            {
                ScreenWidth = Screen.Get().Width;
            }
            
            // Start runs on every appearance, not just the first. Its first-run work is gated by
            // App.FirstStartDone.
            Start();

            
            // Removing the handler before adding it keeps a single subscription however often the
            // page appears. Otherwise each return would add a handler and render once per
            // subscription.
            this.SizeChanged -= OrientationChanged;
            this.SizeChanged += OrientationChanged;

        }

        /// <summary>
        /// Width greater than height counts as landscape, and equal or smaller counts as portrait.
        /// For example, 1280×720 gives landscape and 720×1280 gives portrait.
        /// </summary>
        private void OrientationChanged(object sender, EventArgs e)
        {
            if (Cnfg!=null && LastRenderWidth != this.Width)
            {
                LastRenderWidth = this.Width;
                ScreenWidth = this.Width;
                if (this.Width > this.Height)
                {
                    
                    ScreenOrientation = Screen.OrientationType.Landscape;
                }
                else
                {
                   
                    ScreenOrientation = Screen.OrientationType.Portrait;
                }

                RenderLayout();
            }
        }

        /// <summary>
        /// Loads the config and either renders the layout or sends the user to the first-time sync.
        /// WithoutPushSyncFirstTime is true when SyncFirstTime calls back, so a still-missing
        /// config does not push a second copy of that page.
        /// </summary>
        public void Start(bool WithoutPushSyncFirstTime=false)
        {

            Cnfg = Config.Get(false, false);

  
            // Runs only on the first Start of the app run: a background sync, plus loading
            // purchases when Common.HasBoughtPaket is false.
            if (!App.FirstStartDone)
            {
                StartSync();

                if (!Common.HasBoughtPaket())
                {
                    SelroVan.Code.InAppPurchase.InApp.LoadAndSave();
                }

            }

            if (Cnfg == null)
            {
                if (!WithoutPushSyncFirstTime)
                {
                    Navigation.PushAsync(new SyncFirstTime());
                }
            }
            else
            {
                // Seeds LastRenderWidth with the screen width so the first SizeChanged at that
                // same width does not render the themes twice; the layout is then made here for
                // the screen's orientation.
                var screen = Screen.Get();
                LastRenderWidth = screen.Width;
                ScreenOrientation = screen.Orientation;

                RenderLayout();
            }

            // Set after the first call so that later Starts, from OnAppearing or SyncFirstTime,
            // skip StartSync.
            App.FirstStartDone = true;
        }

        /// <summary>
        /// Declared async void, so Start does not wait for it. When Sync().start() returns 1, the
        /// config is reread and, if present, the tiles are rebuilt through Load only, leaving the
        /// header widths at their last values.
        /// </summary>
        private async void StartSync()
        {     

            if (await new Sync().start()==1)
            {
                Cnfg = Config.Get(false, false);

                if (Cnfg!=null)
                {
                    Load();
                }
            }

        }

        /// <summary>
        /// Builds the theme tiles into TopThemes. Themes from Tracking.Get come first, in tracking
        /// order, for each id found in the config. If that gives fewer than 11, every config item
        /// that is not a package (Common.IsPaket) and not yet listed is appended. At most 9 tiles
        /// are drawn, followed by a button that opens all themes.
        /// </summary>
        private void Load()
        {

            if (IsRendering)
            {
                return;
            }

            IsRendering = true;

            List<Tracking> tracking = Tracking.Get();

            List<MainThemesModel> ThemesList = new List<MainThemesModel>();
            bool Rendering = false;

            int GridColNo = 0;
            int GridRowNo = 0;

            foreach (Tracking ItTracking in tracking)
            {
                Item CnfgItem = Cnfg.Items.Find(t => t.Id == ItTracking.Id);

                if (CnfgItem != null)
                {
                    var nMainThemesModel = new MainThemesModel();

                    nMainThemesModel.Item = CnfgItem;
                    nMainThemesModel.GridColNo = GridColNo;
                    nMainThemesModel.GridRowNo = GridRowNo;

                    GridColNo = GridColNo + 1;

                    if (GridColNo == 3)
                    {
                        GridColNo = 0;
                        GridRowNo = GridRowNo+1;
                    }

                    ThemesList.Add(nMainThemesModel);

                }
            }

            if (ThemesList.Count > 0)
            {
                Rendering = true;
            }


            // Example: 4 tracked themes and config items A, B and C, where B is a package. The
            // list becomes the 4 tracked themes, then A and C.
            if (ThemesList.Count < 11)
            {
                foreach (Item CnfgItem in Cnfg.Items)
                {

                    if (!Common.IsPaket(CnfgItem) && ThemesList.Find(t => t.Item.Id == CnfgItem.Id) == null)
                    {

                        var nMainThemesModel = new MainThemesModel();

                        nMainThemesModel.Item = CnfgItem;
                        nMainThemesModel.GridColNo = GridColNo;
                        nMainThemesModel.GridRowNo = GridRowNo;

                        GridColNo = GridColNo + 1;
                        if (GridColNo == 2)
                        {
                            GridColNo = 0;
                            GridRowNo = GridRowNo + 1;
                        }

                        ThemesList.Add(nMainThemesModel);


                    }

                }

            }


            // The cap of 9 applies in list order. Later themes are still counted in the loop but
            // get no tile.
            int ThemesList_Render_Count  = 0;
            int ThemesList_Render_Max = 9;
            int Fully_Render = 2;


            // Tiles share half the screen width. Portrait with width 800: 400 for the row and one
            // tile per row, so the tile is 399 wide, 287.28 high, with the title at 103.64.
            // Landscape with width 1200: 600 for the row and two per row, so each tile is 299
            // wide, 215.28 high, with the title at 67.64.
            double Width = ScreenWidth / 2;


            //render mobile
            if (ScreenOrientation == Screen.OrientationType.Portrait)
            {

                Fully_Render = 1;

            }


            int Fully_Render_Start = Fully_Render;

            List<StackLayout> Rows = new List<StackLayout>();


            double ThemenWidth = Width / Fully_Render - 1;

            double ThemenHeigth = ThemenWidth * 0.72;
            double TitleHeight = (ThemenHeigth / 2) - 40;

            foreach (MainThemesModel Theme_Row in ThemesList)
            {
                if (ThemesList_Render_Count < ThemesList_Render_Max)
                {

             
                    AbsoluteLayout box = new AbsoluteLayout();


                    Image imgbtn = new Image();



                    // Thumbnail path: the Personal folder with any trailing slash trimmed, then
                    // "/ov/", then the lowercased item id plus ".jpg". For example, id "Abc" gives
                    // …/ov/abc.jpg.
                    string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal).TrimEnd('/') + "/ov/", string.Format("{0}.jpg", Theme_Row.Item.Id.ToLower()));
                    imgbtn.Source = fileName;
                    imgbtn.Aspect = Aspect.AspectFit;
                    imgbtn.WidthRequest = ThemenWidth;
                    imgbtn.HeightRequest = ThemenHeigth; 

                    imgbtn.HorizontalOptions = LayoutOptions.FillAndExpand;


                    // The item rides in CommandParameter and is cast back inside the command,
                    // which opens Video.Start for the tapped theme. The recognizer is added to the
                    // whole box, so both the image and the title respond.
                    TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer()
                    {
                        Command = new Command(p =>
                        {

                            Navigation.PushAsync(new Views.Video.Start((Item)p));

                        }),
                        CommandParameter = Theme_Row.Item,
                        NumberOfTapsRequired = 1
                    };



                    box.Children.Add(imgbtn);


                    StackLayout TitleBox = new StackLayout();


                    Image image = new Image();

                    image.HeightRequest = 44;
                    image.WidthRequest = 62;

                    image.Source = "icon_arrow.png";




                    Label label = new Label();

                    label.Text = Theme_Row.Item.Title;
                    label.HorizontalOptions = LayoutOptions.CenterAndExpand;
                    label.HorizontalTextAlignment = TextAlignment.Center;
                    label.Style = Common.GetStyle("labelHome");

                    TitleBox.Children.Add(image);
                    TitleBox.Children.Add(label);


                    box.GestureRecognizers.Add(tapGestureRecognizer);
                    // Y is absolute at TitleHeight, while x, width and height are proportional (0,
                    // 1, 1). The title box therefore spans the tile's width and starts partway
                    // down the image.
                    box.Children.Add(TitleBox, new Rectangle(0, TitleHeight, 1, 1), AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.SizeProportional);




                    // Opens a new horizontal row when the previous one holds Fully_Render_Start
                    // tiles. The counter is reset to 0 and then raised to 1, so the first tile
                    // always opens a row and Rows is never empty when indexed.
                    if (Fully_Render == Fully_Render_Start)
                    {
                        StackLayout Row = new StackLayout();

                        Row.Orientation = StackOrientation.Horizontal;
                        Row.HorizontalOptions = LayoutOptions.CenterAndExpand;

                        Fully_Render = 0;

                        Rows.Add(Row);



                    }

                    // Landscape trace: tile 1 opens a row (2 equals 2, reset to 0, then 1), tile 2
                    // joins it (1 becomes 2), and tile 3 opens the next row. In portrait the start
                    // value is 1, so every tile gets its own row.
                    Fully_Render = Fully_Render + 1;

                    Rows[Rows.Count - 1].Children.Add(box);


                }

                ThemesList_Render_Count++;
            }



            //themen uebersicht einfuegen
            TopThemes.Children.Clear();
            // TopThemes was cleared just above, so a repeat render replaces the rows instead of
            // adding to them.
            foreach (StackLayout r in Rows)
            {
                TopThemes.Children.Add(r);
            }


            // Trailing button, sized like one tile, that opens the all-themes view.
            Button allThemesBut = new Button();

            allThemesBut.HorizontalOptions = LayoutOptions.FillAndExpand;

            allThemesBut.BackgroundColor = Color.FromHex("#c18800");
            allThemesBut.HeightRequest = ThemenHeigth;
            allThemesBut.WidthRequest = ThemenWidth;
            allThemesBut.Text = "Weitere Themen";
            allThemesBut.Clicked += MoreThemes_Clicked;

            TopThemes.Children.Add(allThemesBut);


            IsRendering = false;
        }

        private void MoreThemes_Clicked(object sender, EventArgs e)
        {

            AllthemesClicked(null, null);

        }



        public void AllthemesClicked(object sender, EventArgs e)
        {

            // Assumes the application's MainPage is a RootPage. The new view replaces its Detail
            // inside a fresh NavigationPage, so the home page is swapped out rather than kept
            // beneath. The header handlers below do the same with their own views.
            RootPage Mp = (RootPage)(Application.Current.MainPage);

            var page = new NavigationPage(new Views.Theme.All());

            Mp.Detail = page;


        }


        public void HausApothekeClicked(object sender, EventArgs e)
        {

            RootPage Mp = (RootPage)(Application.Current.MainPage);

            var page = new NavigationPage(new Views.HausApotheke.HApotheke());

            Mp.Detail = page;

        }

        public void MyHausApothekeClicked(object sender, EventArgs e)
        {
            RootPage Mp = (RootPage)(Application.Current.MainPage);

            var page = new NavigationPage(new Views.MyPlaylist.MyPList());

            Mp.Detail = page;



        }

        public void VideoHinweisClicked(object sender, EventArgs e)
        {

            RootPage Mp = (RootPage)(Application.Current.MainPage);

            var page = new NavigationPage(new Views.VideoInfo.VideoInfo());

            Mp.Detail = page;

        }

        public void SettingClicked(object sender, EventArgs e)
        {
            RootPage Mp = (RootPage)(Application.Current.MainPage);

            var page = new NavigationPage(new Views.Settings.Setting());

            Mp.Detail = page;


        }

        public void VideoVitalCodeClick(object sender, EventArgs e)
        {
            RootPage Mp = (RootPage)(Application.Current.MainPage);

            var page = new NavigationPage(new Views.VitalCode.VCode());

            Mp.Detail = page;


        }

        /// <summary>
        /// Unlike the handlers above, these push onto this page's own stack, so back returns to the
        /// home page.
        /// </summary>
        public void LngClicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Views.Lng.Choise());

        }

        public void HelpClicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Views.Help.Help());

        }

        public void ContactClicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Views.Contact.Contact());

        }

        public void MigrateClicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Views.Tools.Migrate());

        }

        /// <summary>
        /// Rebuilds the tiles, then sets the header stacks and button widths. In portrait the
        /// stacks are horizontal and the width is ScreenWidth/2/2 − 4, so 800 gives 196. In
        /// landscape the stacks are vertical and the width is ScreenWidth/2 − 8, so 1200 gives 592.
        /// BtnHelp and BtnContact keep their size.
        /// </summary>
        private void RenderLayout()
        {

            Load();

            double Head_Btns_Width = ScreenWidth /2;
            if (ScreenOrientation == Screen.OrientationType.Portrait)
            { //mobile

                StkLb1.Orientation = StackOrientation.Horizontal;
                StkLb2.Orientation = StackOrientation.Horizontal;
                StkLb3.Orientation = StackOrientation.Horizontal;
                StkLb4.Orientation = StackOrientation.Horizontal;
                Head_Btns_Width = Head_Btns_Width / 2;

                Head_Btns_Width = Head_Btns_Width - 4;

            }
            else
            {

                StkLb1.Orientation = StackOrientation.Vertical;
                StkLb2.Orientation = StackOrientation.Vertical;
                StkLb3.Orientation = StackOrientation.Vertical;
                StkLb4.Orientation = StackOrientation.Vertical;
                Head_Btns_Width = Head_Btns_Width - 8;
                
            }

            AllThemes.WidthRequest = Head_Btns_Width;
            BtnHausApotheke.WidthRequest = Head_Btns_Width;
            BtnMyHausApotheke.WidthRequest = Head_Btns_Width;
            BtnVideoHinweis.WidthRequest = Head_Btns_Width;
            BtnVitalCode.WidthRequest = Head_Btns_Width;
            BtnLng.WidthRequest = Head_Btns_Width;
            BtnSettings.WidthRequest = Head_Btns_Width;

        }


    }

    /// <summary>
    /// Pairs a config item with the column and row counters that Load assigned while collecting it.
    /// </summary>
    public class  MainThemesModel
    {
        public int GridColNo { get; set; }
        public int GridRowNo { get; set; }
        public Item Item { get; set; }
    }
}
