/*
 * Shows the bundled terms page until the user accepts it. Acceptance is stored through
 * Settings.IsContrattoAccettato, and both paths end in MainActivity. NoHistory plus Finish keep
 * this screen off the back stack.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace DiabHosp.Android.Activities
{
	[Activity(Theme = "@style/Theme.Master", NoHistory = true)]
	public class ContrattoViewActivity : BaseActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// If the terms were already accepted, go straight on without inflating a layout.
			if (Settings.IsContrattoAccettato)
			{
				GoToMainView();
				return;
			}

			SetContentView(Resource.Layout.ContrattoView);

			var web = FindViewById<WebView>(Resource.Id.webContainer);
			web.Settings.JavaScriptEnabled = false;
			web.VerticalScrollBarEnabled = true;
			web.ScrollBarStyle = ScrollbarStyles.InsideOverlay;
			web.LoadUrl("file:///android_asset/Content/contrattoDiabHosp.html");

			Button btnAccetto = FindViewById<Button>(Resource.Id.btnAccetto);
			SetupButton(btnAccetto, Resource.Drawable.AccettoButton);
			btnAccetto.Click += (sender, e) => 
			{
				// The flag is saved before navigating so that later launches take the early exit
				// above.
				Settings.IsContrattoAccettato = true;
				GoToMainView();
			};
		}

		private void GoToMainView()
		{
			var intent = new Intent(this, typeof(MainActivity));
			StartActivity(intent);
			Finish();
		}
	}
}
