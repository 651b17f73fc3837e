// Stand-in for the Android framework (Mono.Android): views, layouts read from the app's
// Resources/layout/*.axml, widgets and the WebView that reads the app's Assets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public enum WindowFeatures
	{
		NoTitle = 1
	}

	[Flags]
	public enum WindowManagerFlags
	{
		Fullscreen = 0x400
	}

	public enum GravityFlags
	{
		Center = 0x11
	}

	public enum ScrollbarStyles
	{
		InsideOverlay = 0
	}

	public class Window
	{
		public WindowFeatures Features { get; internal set; }
		public WindowManagerFlags Flags { get; private set; }

		public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
		{
			Flags = (Flags & ~mask) | (flags & mask);
		}
	}

	public class View
	{
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public int BackgroundResource { get; private set; }
		public bool VerticalScrollBarEnabled { get; set; }
		public ScrollbarStyles ScrollBarStyle { get; set; }
		public event EventHandler Click;

		public void SetBackgroundResource(int resid)
		{
			BackgroundResource = resid;
		}

		public bool PerformClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
			return Click != null;
		}

		/// <summary>
		/// Searches this view and, depth first, the views inside it.
		/// </summary>
		public T FindViewById<T>(int id) where T : View
		{
			return (T)Find(id);
		}

		internal virtual View Find(int id)
		{
			return Id == id ? this : null;
		}
	}

	public class ViewGroup : View
	{
		public List<View> Children { get; } = new List<View>();

		internal override View Find(int id)
		{
			return base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
		}
	}

	/// <summary>
	/// Builds views from Resources/layout/Name.axml, Name being the field of the app's
	/// Resource.Layout that holds the id.
	/// </summary>
	public class LayoutInflater
	{
		private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		private static readonly string resources = Path.Combine(AppContext.BaseDirectory, "Resources");
		private readonly Type resourceClass;

		public LayoutInflater(Context context)
		{
			resourceClass = context.GetType().Assembly.GetTypes().First(t => t.Name == "Resource");
		}

		public View Inflate(int resource, ViewGroup root)
		{
			// The root is ignored and the view comes back unattached. Android adds the view to a
			// non-null root and returns the root.
			var name = resourceClass.GetNestedType("Layout").GetFields().First(f => (int)f.GetValue(null) == resource).Name;
			return Inflate(name);
		}

		private View Inflate(string layout)
		{
			return Create(XDocument.Load(Path.Combine(resources, "layout", layout + ".axml")).Root);
		}

		private View Create(XElement element)
		{
			if (element.Name == "include")
				return Inflate(Reference((string)element.Attribute("layout")));
			var type = typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.Name == element.Name.LocalName && t.IsSubclassOf(typeof(View)));
			// An element naming no stub view class becomes a plain ViewGroup, whereas Android's
			// inflater throws for a class it cannot find.
			var view = (View)Activator.CreateInstance(type ?? typeof(ViewGroup));
			var id = element.Attribute(android + "id");
			if (id != null)
				view.Id = (int)resourceClass.GetNestedType("Id").GetField(Reference(id.Value)).GetValue(null);
			var visibility = element.Attribute(android + "visibility");
			if (visibility != null)
				view.Visibility = Enum.Parse<ViewStates>(visibility.Value, true);
			var text = (string)element.Attribute(android + "text");
			if (view is Android.Widget.TextView textView && text != null)
				textView.Text = text.StartsWith("@string/") ? String(Reference(text)) : text;
			if (view is ViewGroup group)
				group.Children.AddRange(element.Elements().Select(Create));
			return view;
		}

		/// <summary>
		/// The name in a reference such as @+id/name or @layout/name.
		/// </summary>
		private static string Reference(string value)
		{
			return value.Substring(value.IndexOf('/') + 1);
		}

		private static string String(string name)
		{
			return Directory.GetFiles(Path.Combine(resources, "values"), "*.xml")
				.SelectMany(f => XDocument.Load(f).Root.Elements("string"))
				.First(e => (string)e.Attribute("name") == name).Value;
		}
	}
}

namespace Android.Widget
{
	public class TextView : View
	{
		public string Text { get; set; }
		public Typeface Typeface { get; set; }
		public int TextAppearance { get; private set; }
		public GravityFlags Gravity { get; set; }
		public Color TextColor { get; private set; }
		public float TextSize { get; set; }
		public int Height { get; private set; }

		public void SetTextAppearance(Context context, int resId)
		{
			TextAppearance = resId;
		}

		public void SetTypeface(Typeface tf, TypefaceStyle style)
		{
			Typeface = tf;
		}

		public void SetTextColor(Color color)
		{
			TextColor = color;
		}

		public void SetHeight(int pixels)
		{
			Height = pixels;
		}
	}

	public class Button : TextView
	{
	}

	public class ImageView : View
	{
	}

	public class ImageButton : ImageView
	{
	}

	public class AdapterView : ViewGroup
	{
		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(int position)
			{
				Position = position;
			}

			public int Position { get; }
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		public bool PerformItemClick(int position)
		{
			ItemClick?.Invoke(this, new ItemClickEventArgs(position));
			return ItemClick != null;
		}
	}

	/// <summary>
	/// Its rows are its children, one for each position, as its adapter's GetView makes them.
	/// </summary>
	public class ListView : AdapterView
	{
		private BaseAdapter adapter;

		public BaseAdapter Adapter
		{
			get { return adapter; }
			set
			{
				adapter = value;
				Children.Clear();
				// Every row is made at once, with no convertView to reuse, and a null adapter
				// throws here. Android builds only the rows on screen and accepts null.
				for (int position = 0; position < value.Count; position++)
					Children.Add(value.GetView(position, null, this));
			}
		}
	}

	public abstract class BaseAdapter
	{
		public abstract int Count { get; }
		public abstract object GetItem(int position);
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }

		public override object GetItem(int position)
		{
			return this[position];
		}
	}
}

namespace Android.Webkit
{
	public class WebSettings
	{
		public bool JavaScriptEnabled { get; set; }
	}

	public class WebViewClient
	{
		public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
		{
			return false;
		}
	}

	public class WebView : View
	{
		private const string AssetUrl = "file:///android_asset/";
		private WebViewClient client;

		public WebSettings Settings { get; } = new WebSettings();
		public string Url { get; private set; }

		/// <summary>
		/// The HTML shown: the file loaded, or an error page where there is none.
		/// </summary>
		public string Page { get; private set; }

		public void SetWebViewClient(WebViewClient client)
		{
			this.client = client;
		}

		public void LoadUrl(string url)
		{
			Url = url;
			var path = url.StartsWith(AssetUrl) ? Path.Combine(AssetManager.Root, url.Substring(AssetUrl.Length)) : "";
			Page = File.Exists(path) ? File.ReadAllText(path) : "<html><title>Webpage not available</title></html>";
		}

		/// <summary>
		/// The user taps a link: the client may take it, else the page at the url, resolved
		/// against the current page, is loaded here.
		/// </summary>
		public void TapLink(string url)
		{
			if (client == null || !client.ShouldOverrideUrlLoading(this, url))
				LoadUrl(new Uri(new Uri(Url), url).ToString());
		}
	}
}

namespace Android.Graphics
{
	public enum TypefaceStyle
	{
		Normal = 0
	}

	public enum Color
	{
		White = -1
	}

	public class Typeface
	{
		/// <summary>
		/// The font file, relative to the Assets folder.
		/// </summary>
		public string Asset { get; private set; }

		public static Typeface CreateFromAsset(AssetManager mgr, string path)
		{
			if (!File.Exists(Path.Combine(AssetManager.Root, path)))
				throw new FileNotFoundException("Font asset not found", path);
			return new Typeface { Asset = path };
		}
	}
}
