using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using DiabHosp.Android;
using DiabHosp.Android.Activities;
using VariazioniUI.Common.Models;
using Xunit;

namespace DiabHosp.Tests
{
	/// <summary>
	/// The activities as the app joins them, started as the phone starts them. They share the back
	/// stack and the preferences, so these tests run one after another, in this one class.
	/// </summary>
	public class AppTests
	{
		private static Activity Top { get { return Activity.BackStack.Last(); } }

		private static T Find<T>(int id) where T : View
		{
			return Top.FindViewById<T>(id);
		}

		private static string Url { get { return Find<WebView>(Resource.Id.webContainer).Url; } }

		private static void Start(Type activity, bool accepted)
		{
			// Clearing first leaves the started activity alone on the stack, so Single and Top see
			// only this test's screens.
			Activity.BackStack.Clear();
			// Set before starting, as the activity may read it in OnCreate, which the stub runs
			// inside StartActivity.
			Settings.IsContrattoAccettato = accepted;
			Application.Context.StartActivity(new Intent(Application.Context, activity));
		}

		private static void OpenFirstPage()
		{
			Start(typeof(MainActivity), true);
			Find<ListView>(Resource.Id.lvMain).PerformItemClick(0);
		}

		[Fact]
		public void FirstRunShowsTheTermsUntilAccepted()
		{
			Start(typeof(SplashActivity), false);
			Find<ImageView>(Resource.Id.imgBack).PerformClick();
			Assert.IsType<ContrattoViewActivity>(Top);
			Assert.Equal("file:///android_asset/Content/contrattoDiabHosp.html", Url);
			Find<Button>(Resource.Id.btnAccetto).PerformClick();
			Assert.True(Settings.IsContrattoAccettato);
			// Accepting leaves MainActivity alone: neither the splash nor the terms screen is
			// still on the back stack.
			Assert.IsType<MainActivity>(Assert.Single(Activity.BackStack));
		}

		[Fact]
		public void OnceAcceptedTheTermsAreSkipped()
		{
			Start(typeof(SplashActivity), true);
			Find<ImageView>(Resource.Id.imgBack).PerformClick();
			Assert.IsType<MainActivity>(Assert.Single(Activity.BackStack));
			Start(typeof(ContrattoViewActivity), true);
			// Opening the terms once they are accepted ends on MainActivity alone, with the terms
			// activity gone.
			Assert.IsType<MainActivity>(Assert.Single(Activity.BackStack));
		}

		[Fact]
		public void MenuOpensTheCaptionsPagesAndTheAboutPage()
		{
			Start(typeof(MainActivity), true);
			var rows = Find<ListView>(Resource.Id.lvMain).Children.Select(row => row.FindViewById<TextView>(Resource.Id.tvRow));
			Assert.Equal(DiabHospShare.GetCaptions(), rows.Select(row => row.Text));
			Assert.All(rows, row => Assert.Equal(Settings.AppFontBold, row.Typeface.Asset));
			// Position 2 is the third caption, Nutrizione, in GetCaptions order.
			Find<ListView>(Resource.Id.lvMain).PerformItemClick(2);
			Assert.Equal("file:///android_asset/Content/" + DiabHospShare.GetHtmlByCaption(DiabHospShare.CaptionNutrizione), Url);
			Top.OnBackPressed();
			Find<ImageButton>(Resource.Id.btnRight).PerformClick();
			Assert.Equal("file:///android_asset/Content/aboutDiabHosp.html", Url);
		}

		[Fact]
		public void PageClosesByItsButtonAndByTheBackKey()
		{
			OpenFirstPage();
			Find<ImageButton>(Resource.Id.btnLeft).PerformClick();
			Assert.IsType<MainActivity>(Top);
			Find<ListView>(Resource.Id.lvMain).PerformItemClick(0);
			// Transition keeps the last OverridePendingTransition call and nothing here resets it,
			// so each assertion checks the step just before it.
			Assert.Equal(new[] { Resource.Animation.SlideInRight, Resource.Animation.SlideOutRight }, Activity.Transition);
			Top.OnBackPressed();
			Assert.IsType<MainActivity>(Top);
			Assert.Equal(new[] { Resource.Animation.SlideInLeft, Resource.Animation.SlideOutLeft }, Activity.Transition);
		}

		[Fact]
		public void InPageLinksAreHandledByTheApp()
		{
			OpenFirstPage();
			Find<WebView>(Resource.Id.webContainer).TapLink("inapp://lnkTerapiaInsulinicaIntensiva");
			Assert.Equal("file:///android_asset/Content/protocolloTerapiaIntensiva.html", Url);
			Find<WebView>(Resource.Id.webContainer).TapLink("inapp://lnkIpoGlicemia");
			Assert.Equal("file:///android_asset/Content/InfusioneInsulina.html", Url);
			Find<WebView>(Resource.Id.webContainer).TapLink("inapp://lnkTermini");
			Assert.Equal("file:///android_asset/Content/contrattoDiabHosp.html", Url);
			var page = Top;
			// This is not an inapp link, so the same activity loads it, resolved against the
			// current page: .../Content/contrattoDiabHosp.html gives .../Content/autori.html.
			Find<WebView>(Resource.Id.webContainer).TapLink("autori.html");
			Assert.Same(page, Top);
			Assert.Equal("file:///android_asset/Content/autori.html", Url);
		}
	}
}
