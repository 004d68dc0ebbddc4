// Stand-in for the Android host (Mono.Android): only the members that the app calls, under their
// Android names. SetContentView inflates the app's layout file; a shown Toast is written to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        readonly Dictionary<int, Android.Views.View> views = new Dictionary<int, Android.Views.View>();

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        internal void PerformCreate(Android.OS.Bundle icicle)
        {
            OnCreate(icicle);
        }

        public void SetContentView(int layoutResID)
        {
            Type resource = GetType().Assembly.GetType(GetType().Namespace + ".Resource");
            string name = resource.GetNestedType("Layout").GetFields().First(f => (int)f.GetValue(null) == layoutResID).Name;
            string file = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Resources", "layout", name + ".axml");
            XNamespace android = "http://schemas.android.com/apk/res/android";
            views.Clear();
            // Only elements with android:id are built, as the Android.Widget class named by the
            // tag, reading just android:text; Android inflates every element with all its
            // attributes.
            foreach (XElement element in XDocument.Load(file).Descendants().Where(e => e.Attribute(android + "id") != null))
            {
                Android.Widget.TextView view = (Android.Widget.TextView)Activator.CreateInstance(typeof(Android.Widget.TextView).Assembly.GetType("Android.Widget." + element.Name.LocalName));
                view.Text = (string)element.Attribute(android + "text") ?? "";
                string id = ((string)element.Attribute(android + "id")).Split('/')[1];
                views[(int)resource.GetNestedType("Id").GetField(id).GetValue(null)] = view;
            }
        }

        public T FindViewById<T>(int id) where T : Android.Views.View
        {
            views.TryGetValue(id, out Android.Views.View view);
            return (T)view;
        }
    }

    public class Instrumentation
    {
        public virtual void CallActivityOnCreate(Activity activity, Android.OS.Bundle icicle)
        {
            activity.PerformCreate(icicle);
        }
    }
}

namespace Android.Content
{
    public abstract class Context
    {
        public virtual Context ApplicationContext
        {
            // Returns the activity itself, whereas on Android the application context is a
            // separate object.
            get { return this; }
        }
    }
}

namespace Android.OS
{
    public sealed class Bundle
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

namespace Android.Views
{
    public class View
    {
        public event EventHandler Click;

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public string Text { get; set; }
        /// <summary>
        /// Starts at fixed opaque black here; on Android the starting color comes from the theme.
        /// </summary>
        public virtual int CurrentTextColor { get; private set; } = Android.Graphics.Color.Black.ToArgb();

        public virtual void SetTextColor(Android.Graphics.Color color)
        {
            CurrentTextColor = color.ToArgb();
        }
    }

    public class EditText : TextView
    {
    }

    public class Button : TextView
    {
    }

    public enum ToastLength
    {
        Short,
        Long
    }

    public class Toast
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Android.Content.Context context, string text, ToastLength duration)
        {
            // Context and duration are ignored; on Android the duration sets how long the toast
            // stays visible.
            return new Toast(text);
        }

        public virtual void Show()
        {
            Console.WriteLine("Toast: " + text);
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Red { get { return new Color(unchecked((int)0xFFFF0000)); } }
        public static Color OrangeRed { get { return new Color(unchecked((int)0xFFFF4500)); } }
        public static Color Black { get { return new Color(unchecked((int)0xFF000000)); } }

        public int ToArgb()
        {
            return argb;
        }
    }
}
