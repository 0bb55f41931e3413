// Stand-in for Mono.Android's Android.Content: contexts, intents and SharedPreferences kept on the device,
// and the app's resources read from the app assembly (its R class and the files embedded beside it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Stubs;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm";
		public const string NotificationService = "notification";

		public Res.Resources Resources { get; } = new Res.Resources();

		public string PackageName => Device.PackageName;

		public Java.Lang.Object GetSystemService(string name)
		{
			switch (name) {
			case AlarmService:
				return new AlarmManager();
			case NotificationService:
				return new NotificationManager();
			default:
				return null;
			}
		}

		public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
		{
			if (!Device.Preferences.ContainsKey(name)) {
				Device.Preferences[name] = new Dictionary<string, object>();
			}
			return new SharedPreferences(Device.Preferences[name]);
		}

		public void StartActivity(Intent intent)
		{
			Device.StartActivity(intent);
		}

		public void StartActivity(Type type)
		{
			StartActivity(new Intent(this, type));
		}
	}

	public enum FileCreationMode
	{
		Private = 0
	}

	[Flags]
	public enum ActivityFlags
	{
		ClearWhenTaskReset = 0x80000,
		LaunchedFromHistory = 0x100000,
		NewTask = 0x10000000,
		SingleTop = 0x20000000
	}

	public class Intent : Java.Lang.Object
	{
		private readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		/// <summary>
		/// The context is ignored and only the class is kept, while Android's Intent(Context,
		/// Class) builds a component name from the context's package and the class.
		/// </summary>
		public Intent(Context packageContext, Type type)
		{
			ComponentType = type;
		}

		public Intent(Intent original)
		{
			ComponentType = original.ComponentType;
			Flags = original.Flags;
			extras = new Dictionary<string, object>(original.extras);
		}

		/// <summary>The class that the intent is for (Android keeps it as the intent's component).</summary>
		public Type ComponentType { get; }

		public ActivityFlags Flags { get; set; }

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent PutExtra(string name, string value)
		{
			extras[name] = value;
			return this;
		}

		public Intent PutExtra(string name, int value)
		{
			extras[name] = value;
			return this;
		}

		public bool HasExtra(string name) => extras.ContainsKey(name);

		public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value as string : null;

		internal void ReplaceExtras(Intent other)
		{
			extras.Clear();
			foreach (var extra in other.extras) {
				extras[extra.Key] = extra.Value;
			}
		}
	}

	public interface ISharedPreferences
	{
		bool Contains(string key);

		long GetLong(string key, long defValue);

		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor Clear();

		ISharedPreferencesEditor PutLong(string key, long value);

		bool Commit();
	}

	internal class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
	{
		private readonly Dictionary<string, object> values;
		private readonly Dictionary<string, object> changes = new Dictionary<string, object>();
		private bool clear;

		public SharedPreferences(Dictionary<string, object> values)
		{
			this.values = values;
		}

		public bool Contains(string key) => values.ContainsKey(key);

		public long GetLong(string key, long defValue) => values.TryGetValue(key, out var value) ? (long)value : defValue;

		public ISharedPreferencesEditor Edit() => new SharedPreferences(values);

		public ISharedPreferencesEditor Clear()
		{
			clear = true;
			return this;
		}

		public ISharedPreferencesEditor PutLong(string key, long value)
		{
			changes[key] = value;
			return this;
		}

		/// <summary>
		/// Commit always returns true and keeps the values only in memory, in Device.Preferences.
		/// Android also writes them to a file and returns false when that write fails.
		/// </summary>
		public bool Commit()
		{
			if (clear) {
				values.Clear();
			}
			foreach (var change in changes) {
				values[change.Key] = change.Value;
			}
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

	public enum LaunchMode
	{
		SingleTask = 2
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		private const float NotificationLargeIconSize = 64;

		public string GetString(int id)
		{
			return Device.Strings.TryGetValue(Entry(id).Name, out var value) ? value : throw new NotFoundException(id);
		}

		public string GetResourceName(int id)
		{
			var entry = Entry(id);
			return Device.PackageName + ":" + entry.Type + "/" + entry.Name;
		}

		public int GetIdentifier(string name, string defType, string defPackage)
		{
			// Only a bare name with defType matches, and defPackage is ignored; Android also
			// accepts a name written as type/name or package:type/name. Both give 0 when nothing
			// matches.
			return Device.ResourceNames.FirstOrDefault(entry => entry.Value == (defType, name)).Key;
		}

		public Drawable GetDrawable(int id)
		{
			return new BitmapDrawable(BitmapFactory.DecodeResource(this, id));
		}

		public float GetDimension(int id)
		{
			if (id == Android.Resource.Dimension.NotificationLargeIconHeight || id == Android.Resource.Dimension.NotificationLargeIconWidth) {
				return NotificationLargeIconSize;
			}
			throw new NotFoundException(id);
		}

		/// <summary>Opens the file of a resource, as the app's build packs it (Resources/type/name.*).</summary>
		internal Stream Open(int id)
		{
			var entry = Entry(id);
			string prefix = "Resources/" + entry.Type + "/" + entry.Name + ".";
			string file = Device.App.GetManifestResourceNames().FirstOrDefault(name => name.StartsWith(prefix));
			return file != null ? Device.Open(file) : throw new NotFoundException(id);
		}

		private (string Type, string Name) Entry(int id)
		{
			return Device.ResourceNames.TryGetValue(id, out var entry) ? entry : throw new NotFoundException(id);
		}

		public class NotFoundException : Exception
		{
			public NotFoundException(int id) : base("Resource ID #0x" + id.ToString("x"))
			{
			}
		}
	}
}
