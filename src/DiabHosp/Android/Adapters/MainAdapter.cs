/*
 * Backs the home ListView with a list of caption strings. It uses each position as the item id and
 * inflates CustomRowView for each new row.
 */
using System.Collections.Generic;

using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace DiabHosp.Android.Adapters
{
	public class MainAdapter : BaseAdapter<string>
	{
		private List<string> items;
		private Activity context;
		public MainAdapter(Activity context, List<string> items) 
			: base()
		{
			this.context = context;
			this.items = items;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override string this[int position]
		{
			get { return items[position]; }
		}
		public override int Count
		{
			get { return items.Count; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = items[position];
			View view = convertView;
			// A recycled row already has its layout, so only the text and font are set. Both are
			// set on every call because a reused row may still show another item's text.
			if (view == null) // no view to re-use, create new
				view = context.LayoutInflater.Inflate(Resource.Layout.CustomRowView, null);
			var textView = view.FindViewById<TextView>(Resource.Id.tvRow);
			textView.Text = item;
			textView.Typeface = Typeface.CreateFromAsset(context.Assets, Settings.AppFontBold);
			return view;
		}
	}
}
