namespace App.Views.Info {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class AssistenzaView : global::Xamarin.Forms.ContentView, global::App.Interfaces.IView {
        
        public AssistenzaView() {
            try {
                this.InitializeComponent();
                this.InitView();
            }
            catch (System.Exception ex) {
                App.ManageException(ex);
            }
        }
        
        private void InitView() {
            try {
                this.BindView();
            }
            catch (System.Exception ex) {
                App.ManageException(ex);
            }
        }
        
        private void GoBack(object sender, global::System.EventArgs e) {
            try {
                global::App.Services.NavigatorService.AsyncExecute(new global::System.Action(() =>
                        {
                            global::App.Services.NavigatorService.GoBack();
                        }), 25);
            }
            catch (global::System.Exception ex) {
                App.ManageException(ex);
            }
        }
        
        public void Select() {
            try {
                global::App.Services.NavigatorService.Select("Conto");
            }
            catch (global::System.Exception ex) {
                App.ManageException(ex);
            }
        }
        
        public global::System.Threading.Tasks.Task BindView() {
            try {
                this.lblMail2.Text = global::App.Services.ParameterService.EmailNORLEREXCard;
            }
            catch (global::System.Exception ex) {
                App.ManageException(ex);
            }
            return null;
        }
        
        public void ResetView() {
        }
        
        public void UpdateView() {
        }
        
        private async void ShareAssitenza(object sender, global::System.EventArgs e) {
            try {
                string message = this.lblMail1.Text + "\n" + this.lblMail2.Text + "\n" + this.lblMail3.Text + "\n";
                string uri = global::App.Services.ParameterService.UrlWebRoot + "/contatti";
                await global::Xamarin.Essentials.Share.RequestAsync(new global::Xamarin.Essentials.ShareTextRequest {
                    Text = message,
                    Uri = uri
                });
            }
            catch (global::System.Exception ex) {
                App.ManageException(ex);
            }
        }
    }
}
