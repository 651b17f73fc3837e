// Stand-in for the Android framework (Mono.Android), which this machine does not have: only the
// members that the app calls, doing what the app relies on. Activities, intents, preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
	}

	public class Application : Context
	{
		public static Context Context { get; } = new Application();
	}

	public class Activity : Context
	{
		/// <summary>
		/// The activities started and not finished; the last one is the screen shown.
		/// </summary>
		public static readonly List<Activity> BackStack = new List<Activity>();

		/// <summary>
		/// The enter and exit animation ids of the last OverridePendingTransition.
		/// </summary>
		public static int[] Transition;

		public Intent Intent { get; internal set; }
		public Window Window { get; } = new Window();
		public ScreenOrientation RequestedOrientation { get; set; }
		public AssetManager Assets { get; } = new AssetManager();
		public LayoutInflater LayoutInflater { get { return new LayoutInflater(this); } }
		public View ContentView { get; private set; }

		protected internal virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		public bool RequestWindowFeature(WindowFeatures featureId)
		{
			Window.Features |= featureId;
			return true;
		}

		public virtual void SetContentView(int layoutResID)
		{
			ContentView = LayoutInflater.Inflate(layoutResID, null);
		}

		public virtual void SetContentView(View view)
		{
			ContentView = view;
		}

		public T FindViewById<T>(int id) where T : View
		{
			return ContentView?.FindViewById<T>(id);
		}

		public void Finish()
		{
			BackStack.Remove(this);
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}

		public void OverridePendingTransition(int enterAnim, int exitAnim)
		{
			Transition = new[] { enterAnim, exitAnim };
		}
	}
}

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0
	}

	public class Context
	{
		/// <summary>
		/// Creates the intent's activity, puts it on top of the back stack and runs its OnCreate.
		/// </summary>
		public void StartActivity(Intent intent)
		{
			var activity = (Activity)Activator.CreateInstance(intent.Component);
			activity.Intent = intent;
			Activity.BackStack.Add(activity);
			activity.OnCreate(null);
		}

		public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
		{
			return new SharedPreferences(Path.Combine(AppContext.BaseDirectory, "data", "shared_prefs", name + ".xml"));
		}
	}

	public class Intent
	{
		private readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		public Intent(Context packageContext, Type type)
		{
			Component = type;
		}

		public Type Component { get; }

		public Intent PutExtra(string name, object value)
		{
			extras[name] = value;
			return this;
		}

		public string GetStringExtra(string name)
		{
			return extras.GetValueOrDefault(name) as string;
		}

		public bool GetBooleanExtra(string name, bool defaultValue)
		{
			return extras.GetValueOrDefault(name) is bool value ? value : defaultValue;
		}
	}

	public interface ISharedPreferences
	{
		bool GetBoolean(string key, bool defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		bool Commit();
	}

	/// <summary>
	/// Keeps its values in an XML file, as Android does under shared_prefs.
	/// </summary>
	internal class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
	{
		private readonly string path;
		private readonly Dictionary<string, bool> values;

		public SharedPreferences(string path)
		{
			this.path = path;
			values = File.Exists(path)
				? XDocument.Load(path).Root.Elements("boolean").ToDictionary(e => (string)e.Attribute("name"), e => (bool)e.Attribute("value"))
				: new Dictionary<string, bool>();
		}

		public bool GetBoolean(string key, bool defValue)
		{
			return values.TryGetValue(key, out var value) ? value : defValue;
		}

		public ISharedPreferencesEditor Edit()
		{
			return this;
		}

		public ISharedPreferencesEditor PutBoolean(string key, bool value)
		{
			values[key] = value;
			return this;
		}

		public bool Commit()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			new XElement("map", values.Select(v => new XElement("boolean", new XAttribute("name", v.Key), new XAttribute("value", v.Value)))).Save(path);
			return true;
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1
	}
}

namespace Android.Content.Res
{
	public class AssetManager
	{
		/// <summary>
		/// The app's Assets folder, copied beside the binaries.
		/// </summary>
		internal static readonly string Root = Path.Combine(AppContext.BaseDirectory, "Assets");
	}
}

namespace Android.OS
{
	public class Bundle
	{
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues()
		{
		}
	}
}
