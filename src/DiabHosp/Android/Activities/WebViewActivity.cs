/*
 * Displays one HTML page from the app's Content asset folder, named by the page extra. Links that
 * WebViewActivityClient treats as in-app are routed back here and matched by substring: one closes
 * the screen, and the others open further pages through GoToPage.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace DiabHosp.Android.Activities
{
	[Activity(Theme = "@style/Theme.Master")]
	public class WebViewActivity : BaseActivity
	{
		private bool _leftAnimation;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.WebView);

			// If the extra is missing, page is null and string.Format inserts nothing, so the bare
			// folder URL is loaded.
			var page = Intent.GetStringExtra("page");
			_leftAnimation = Intent.GetBooleanExtra("leftAnimation", false);

			var web = FindViewById<WebView>(Resource.Id.webContainer);
			web.Settings.JavaScriptEnabled = false;
			web.VerticalScrollBarEnabled = true;
			web.ScrollBarStyle = ScrollbarStyles.InsideOverlay;
			web.LoadUrl(string.Format("file:///android_asset/Content/{0}", page));

			var client = new WebViewActivityClient();
			client.InAppClicked += (object sender, string url) =>
			{
				// The checks run in order and each match returns, so a URL that contains several
				// keys acts only on the first.
				if (url.Contains("lnkIpoGlicemia"))
				{
					Finish();
					return;
				}

				if (url.Contains("lnkTermini"))
				{
					GoToPage("contrattoDiabHosp.html", false);
					return;
				}

				if (url.Contains("lnkTerapiaInsulinicaIntensiva"))
				{
					GoToPage("protocolloTerapiaIntensiva.html", false);
				}
			};
			web.SetWebViewClient(client);
				
			ShowBackButton();
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();

			// Mirrors the pair chosen in GoToPage: a page opened with leftAnimation true leaves
			// with the right-hand slides, and the reverse.
			int inAnim = _leftAnimation ? Resource.Animation.SlideInRight : Resource.Animation.SlideInLeft;
			int outAnim = _leftAnimation ? Resource.Animation.SlideOutRight : Resource.Animation.SlideOutLeft;
			OverridePendingTransition(inAnim, outAnim);
		}
	}
}
