/*
 * Intercepts links whose URL contains inapp, raises InAppClicked with that URL and stops the
 * WebView from loading it; all other URLs get the default handling.
 */
using System;
using System.Linq;

using Android.Webkit;

namespace DiabHosp.Android.Activities
{
	public class WebViewActivityClient : WebViewClient
	{
		public event EventHandler<string> InAppClicked;

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
			if (url.Contains("inapp"))
			{
				if (InAppClicked != null)
					InAppClicked(this, url);
				return true;
			}
			return base.ShouldOverrideUrlLoading(view, url);
        }
	}
}
