/*
 * Lets the user enter a code, checks it with the server and stores the outcome in TableQuery
 * entries. Entry "5" holds the last accepted code and prefills the field. Entry "3" receives the
 * server answer when it is "1" or "2", and "0" otherwise. The hardware back button always goes to
 * the home screen.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace SelroVan.Views.VitalCode
{
    public partial class VCode : ContentPage
    {
        AbsoluteLayout Progress;

        public VCode()
        {
            InitializeComponent();
            Progress = Common.GetProgressOverlay();
            Progress.IsVisible = false;
            this.Panel1.Children.Insert(0, Progress);
            NavigationPage.SetTitleIcon(this, "logo.png");
            Title = TranslationManager.Get("Vital_Code");
            Code.Placeholder = TranslationManager.Get("Vital_Code");
            BtnSave.Text = TranslationManager.Get("Save");
            CodeOk.Text = TranslationManager.Get("CodeOk");
            CodeErr.Text = TranslationManager.Get("CodeErr");

            TableQuery query = TableQuery.Get("5");
            // A stored "0" counts as no code, so the field stays empty.
            if (query != null && query.Value != "0")
            {
                Code.Text = query.Value;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Code.Focus();
        }

        protected override bool OnBackButtonPressed()
        {
            Common.GotoHome();
            // Returning true consumes the back press, so only Common.GotoHome navigates.
            return true;
        }

        protected void Save(object sender, EventArgs e)
        {
            // Both messages are cleared so that only the result of this attempt is shown.
            CodeOk.IsVisible = false;
            CodeErr.IsVisible = false;
            StartGetCode(Code.Text);
        }

        private async void StartGetCode(string EntryCode)
        {
            Progress.IsVisible = true;
            string code = await GetCode(EntryCode);
            Progress.IsVisible = false;

            TableQuery query = new TableQuery();
            query.Id = "3";
            // Only the answers "1" and "2" count as valid; anything else stores "0" and shows the
            // error.
            if (code == "1" || code == "2")
            {
                query.Value = code;
                CodeOk.IsVisible = true;
            }
            else
            {
                query.Value = "0";
                CodeErr.IsVisible = true;
            }
            TableQuery.Save(query);

            // The entered text is saved only after a valid answer, so a failed attempt keeps the
            // previously saved code.
            if (code == "1" || code == "2")
            {
                TableQuery query2 = new TableQuery();
                query2.Id = "5";
                query2.Value = EntryCode;
                TableQuery.Save(query2);
            }
        }

        private async Task<string> GetCode(string EntryCode)
        {
            // Runs the request on the thread pool so the UI thread stays free while awaiting,
            // passing the entry as the code parameter.
            return await Task.Run(() => Http.GetFromServer(Http.Functions.checkVitalCode, string.Format(@"&code={0}", EntryCode), ""));
        }
    }
}
