// Stands in for the phone: launches the app's MainLauncher activity, as Android does when the
// app's icon is tapped, prints each screen and plays the user's taps read from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Device
{
	public static class Program
	{
		private static readonly Assembly app = Assembly.Load("DiabHosp.Android");

		public static void Main()
		{
			var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			Application.Context.StartActivity(new Intent(Application.Context, launcher));
			Show();
			string line;
			while (Activity.BackStack.Count > 0 && (line = Console.ReadLine()) != null)
			{
				Console.WriteLine("> " + line);
				var error = Run(Activity.BackStack.Last(), line.Split(' ', 2));
				if (error != null)
					Console.WriteLine(error);
				else
					Show();
			}
		}

		/// <summary>
		/// Carries out one command on the screen shown; returns why it can't, or null.
		/// </summary>
		private static string Run(Activity top, string[] command)
		{
			var arg = command.Length > 1 ? command[1].Trim() : "";
			var views = Visible(top.ContentView).ToList();
			switch (command[0])
			{
				case "tap":
					var view = views.FirstOrDefault(v => v.Id != 0 && Name("Id", v.Id) == arg);
					if (view == null)
						return "No visible view " + arg;
					view.PerformClick();
					return null;
				case "item":
					var list = views.OfType<ListView>().FirstOrDefault();
					if (list == null || !int.TryParse(arg, out var position) || position < 0 || position >= list.Children.Count)
						return "No row " + arg;
					list.PerformItemClick(position);
					return null;
				case "link":
					var web = views.OfType<WebView>().FirstOrDefault();
					if (web == null)
						return "No web view";
					web.TapLink(arg);
					return null;
				case "back":
					top.OnBackPressed();
					return null;
			}
			return "Unknown command: tap <id name>, item <n>, link <url> or back";
		}

		private static void Show()
		{
			if (Activity.Transition != null)
				Console.WriteLine("~ " + Name("Animation", Activity.Transition[0]) + " / " + Name("Animation", Activity.Transition[1]));
			Activity.Transition = null;
			if (Activity.BackStack.Count == 0)
			{
				Console.WriteLine("(no activity left: the app is closed)");
				return;
			}
			var top = Activity.BackStack.Last();
			Console.WriteLine("[" + top.GetType().Name + "]");
			foreach (var view in Visible(top.ContentView).Where(v => v.Id != 0))
			{
				Console.WriteLine("  " + Name("Id", view.Id) + (view is TextView text ? ": " + text.Text : ""));
				if (view is ListView list)
					for (int position = 0; position < list.Children.Count; position++)
						Console.WriteLine("    " + position + ". " + string.Join(" ", Visible(list.Children[position]).OfType<TextView>().Select(t => t.Text)));
				if (view is WebView web)
				{
					Console.WriteLine("    " + web.Url + ": " + Regex.Match(web.Page, "<title>(.*?)</title>").Groups[1].Value);
					foreach (Match link in Regex.Matches(web.Page, "href=\"(.*?)\""))
						Console.WriteLine("    link " + link.Groups[1].Value);
				}
			}
		}

		/// <summary>
		/// A view and the views inside it that are shown; a list's rows are printed with the list.
		/// </summary>
		private static IEnumerable<View> Visible(View view)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return Enumerable.Empty<View>();
			var inside = view is ViewGroup group && !(view is ListView) ? group.Children.SelectMany(Visible) : Enumerable.Empty<View>();
			return new[] { view }.Concat(inside);
		}

		/// <summary>
		/// The name of an id in the app's Resource class, such as Resource.Id.btnLeft.
		/// </summary>
		private static string Name(string type, int id)
		{
			return app.GetType("DiabHosp.Android.Resource+" + type).GetFields().First(f => (int)f.GetValue(null) == id).Name;
		}
	}
}
