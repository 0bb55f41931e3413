// Stand-in for Mono.Android's Android.Views and Android.Widget: views inflated from the app's layout files,
// with the state that the app sets on them, and clicks.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Stubs;
using Android.Text;
using Android.Text.Method;
using Android.Views.Animations;
using Java.Lang;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4
	}

	public class View : Java.Lang.Object
	{
		public View(Context context)
		{
			Context = context;
		}

		public event EventHandler Click;

		public Context Context { get; }

		public Resources Resources => Context.Resources;

		public int Id { get; set; } = -1;

		public ViewStates Visibility { get; set; }

		public int PaddingRight { get; private set; }

		public Animation Animation { get; private set; }

		public bool PerformClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
			return Click != null;
		}

		/// <summary>
		/// Only the right padding is kept, while Android stores all four sides.
		/// </summary>
		public void SetPadding(int left, int top, int right, int bottom)
		{
			PaddingRight = right;
		}

		public void StartAnimation(Animation animation)
		{
			// The animation is only recorded and never run, while Android plays it on the view.
			Animation = animation;
		}

		public void ClearAnimation()
		{
			Animation = null;
		}

		public virtual View FindViewById(int id)
		{
			return Id == id ? this : null;
		}
	}

	public class ViewGroup : View
	{
		private readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		public int ChildCount => children.Count;

		public View GetChildAt(int index) => children[index];

		public void AddView(View child)
		{
			children.Add(child);
		}

		public override View FindViewById(int id)
		{
			foreach (var child in children) {
				var found = child.FindViewById(id);
				if (found != null) {
					return found;
				}
			}
			return base.FindViewById(id);
		}
	}

	/// <summary>Makes the views of a layout file: each element names its class in Android.Widget.</summary>
	internal static class LayoutInflater
	{
		public static View Inflate(Context context, int layoutResId)
		{
			return Inflate(context, XDocument.Load(context.Resources.Open(layoutResId)).Root);
		}

		/// <summary>
		/// Only the id, text, src and visibility attributes are read, and each element must name a
		/// class in Android.Widget. Android's inflater also applies sizes, styles and every other
		/// attribute, and accepts fully qualified view class names.
		/// </summary>
		private static View Inflate(Context context, XElement element)
		{
			var type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName)
				?? throw new InvalidOperationException("Unknown view " + element.Name.LocalName);
			var view = (View)Activator.CreateInstance(type, context);
			string id = (string)element.Attribute(Device.AndroidNamespace + "id");
			if (id != null) {
				view.Id = Identifier(context, id);
			}
			string text = (string)element.Attribute(Device.AndroidNamespace + "text");
			if (text != null) {
				((Android.Widget.TextView)view).Text = text.StartsWith("@") ? context.Resources.GetString(Identifier(context, text)) : text;
			}
			string source = (string)element.Attribute(Device.AndroidNamespace + "src");
			if (source != null) {
				((Android.Widget.ImageView)view).SetImageResource(Identifier(context, source));
			}
			string visibility = (string)element.Attribute(Device.AndroidNamespace + "visibility");
			if (visibility != null) {
				view.Visibility = Enum.Parse<ViewStates>(visibility, true);
			}
			foreach (var child in element.Elements()) {
				((ViewGroup)view).AddView(Inflate(context, child));
			}
			return view;
		}

		/// <summary>The id of a reference such as @string/name or @+id/name.</summary>
		private static int Identifier(Context context, string reference)
		{
			string[] parts = reference.TrimStart('@', '+').Split('/');
			return context.Resources.GetIdentifier(parts[1], parts[0], context.PackageName);
		}
	}
}

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object
	{
	}

	public static class AnimationUtils
	{
		public static Animation LoadAnimation(Context context, int id)
		{
			// The file is parsed only to check that it loads, while Android builds the animation
			// it describes.
			XDocument.Load(context.Resources.Open(id));
			return new Animation();
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	public class TextView : View
	{
		public TextView(Context context) : base(context)
		{
		}

		public ICharSequence TextFormatted { get; set; } = new SpannableString(string.Empty);

		public string Text {
			get => TextFormatted.ToString();
			set => TextFormatted = new SpannableString(value);
		}

		public IMovementMethod MovementMethod { get; set; }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
		}
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context)
		{
		}

		/// <summary>The id of the drawable shown, as set by SetImageResource (0: none).</summary>
		public int ImageResource { get; private set; }

		public void SetImageResource(int resId)
		{
			Resources.GetDrawable(resId);
			ImageResource = resId;
		}
	}

	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context)
		{
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context)
		{
		}
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context)
		{
		}
	}
}
