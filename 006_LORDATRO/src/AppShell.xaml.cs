namespace LORDATRO
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();

            // Register Routes for Navigation
            // LoginPage has no Shell element in the XAML, so navigation can reach it only through
            // this registered route name.
            Routing.RegisterRoute("LoginPage", typeof(Views.Login.LoginPage));
            Routing.RegisterRoute("MainPage", typeof(MainPage));
            Routing.RegisterRoute("RewardTab", typeof(Views.Reward.RewardMainPage));
        }
    }
}
