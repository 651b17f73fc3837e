/*
 * Launcher screen that waits for a tap on the splash image. It then opens the terms screen or,
 * once the terms are accepted, the main list, and finishes itself.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace DiabHosp.Android.Activities
{
    [Activity(MainLauncher = true, Theme = "@style/Theme.Splash", NoHistory = true)]
	public class SplashActivity : Activity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.SplashScreen);
			// This class derives from Activity rather than BaseActivity, so the portrait lock is
			// set here directly.
			RequestedOrientation = ScreenOrientation.Portrait;


			var imgSplash = FindViewById<ImageView>(Resource.Id.imgBack);
			imgSplash.Visibility = ViewStates.Visible;
			imgSplash.Click += (sender, e) => 
			{
				var targetType = typeof(ContrattoViewActivity);
				if (Settings.IsContrattoAccettato)
					targetType = typeof(MainActivity);
				var intent = new Intent(this, targetType);
				StartActivity(intent);
				Finish();
			};
		}
	}
}
