/*
 * Shared base for the app's screens. OnCreate forces a full-screen, title-less, portrait window,
 * and each SetContentView override then sets the layout's title text in the bold asset font.
 * Subclasses should call the protected helpers only after setting content, because ShowBackButton,
 * ShowInfoButton and RightButton look up views in the current layout. GoToPage opens an HTML page
 * in WebViewActivity and passes the page name and slide direction as extras, which that activity
 * reads back.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace DiabHosp.Android.Activities
{
	public class BaseActivity : Activity
	{
		private TextView _txtTitle;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// RequestWindowFeature must run before any content view is set, so it sits in
			// OnCreate, ahead of the subclasses' SetContentView calls.
			RequestWindowFeature(WindowFeatures.NoTitle);
			Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
			RequestedOrientation = ScreenOrientation.Portrait;
		}

		public override void SetContentView(int layoutResId)
		{
			base.SetContentView(layoutResId);
			SetupActionBar();
		}

		public override void SetContentView(View view)
		{
			base.SetContentView(view);
			SetupActionBar();
		}

		private void SetupActionBar()
		{
			// Every layout passed to SetContentView must contain a txtTitle TextView; otherwise
			// _txtTitle is null and the next line throws.
			_txtTitle = FindViewById<TextView>(Resource.Id.txtTitle);
			_txtTitle.Typeface = Typeface.CreateFromAsset(Assets, Settings.AppFontBold);
		}

		protected void SetupButton(Button button, int backgroundResourceId)
		{
			button.SetBackgroundResource(backgroundResourceId);
			button.SetTextAppearance(this, Resource.Style.button_text);
			button.SetTypeface(Typeface.CreateFromAsset(Assets, Settings.AppFontBold), TypefaceStyle.Normal);
			button.Gravity = GravityFlags.Center;
			button.SetTextColor(Color.White);
			button.TextSize = 17;
			button.SetHeight(70);
		}

		protected void ShowBackButton()
		{
			var btnLeft = FindViewById<ImageButton>(Resource.Id.btnLeft);
			btnLeft.Visibility = ViewStates.Visible;
			btnLeft.Click += (sender, e) => { Finish(); };
		}

		protected void ShowInfoButton()
		{
			var btnRight = FindViewById<ImageButton>(Resource.Id.btnRight);
			btnRight.Visibility = ViewStates.Visible;
		}

		protected ImageButton RightButton { get { return FindViewById<ImageButton>(Resource.Id.btnRight); } }

		protected void GoToPage(string fileName, bool leftAnimation)
		{
			var intent = new Intent(this, typeof(WebViewActivity));
			intent.PutExtra("page", fileName);
			intent.PutExtra("leftAnimation", leftAnimation);
			int inAnim = leftAnimation ? Resource.Animation.SlideInLeft : Resource.Animation.SlideInRight;
			int outAnim = leftAnimation ? Resource.Animation.SlideOutLeft : Resource.Animation.SlideOutRight;
			StartActivity(intent);
			OverridePendingTransition(inAnim, outAnim);
		}
	}
}
