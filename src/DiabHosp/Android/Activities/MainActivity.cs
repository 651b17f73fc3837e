/*
 * Home screen that lists the captions from DiabHospShare and opens the matching HTML page in
 * WebViewActivity when one is tapped; the info button opens the about page.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using VariazioniUI.Common.Models;

namespace DiabHosp.Android.Activities
{
	[Activity(Theme = "@style/Theme.Master")]
	public class MainActivity : BaseActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.Main);

			var lvMain = FindViewById<ListView>(Resource.Id.lvMain);
			lvMain.Adapter = new Adapters.MainAdapter(this, DiabHospShare.GetCaptions());
			lvMain.ItemClick += HandleItemClick;

			ShowInfoButton();
			RightButton.Click += (sender, e) => { GoToPage("aboutDiabHosp.html", false); };
		}

		private void HandleItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			var listView = sender as ListView;
			// The adapter item is the caption itself. GetHtmlByCaption turns it into the asset
			// file name, or into an empty name if no caption matches.
			string caption = listView.Adapter.GetItem(e.Position).ToString();
			GoToPage(DiabHospShare.GetHtmlByCaption(caption), false);
		}

	}
}
