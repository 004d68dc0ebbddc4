// Does the Android host's part for MainActivity: creates it, runs OnCreate, then types into its fields
// and taps its buttons as standard input says, and shows the screen after each tap.
using System;
using System.Reflection;
using Android.App;
using Android.Widget;

namespace Sys_Op_App
{
    public static class Program
    {
        public static void Main()
        {
            MainActivity activity = new MainActivity();
            new Instrumentation().CallActivityOnCreate(activity, null);
            Console.WriteLine(typeof(MainActivity).GetCustomAttribute<ActivityAttribute>().Label);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // With a count of 2, any '=' inside the typed text stays in the text. A line with
                // no '=' names a button to tap.
                string[] parts = line.Split('=', 2);
                // The part before '=' must be a field of Resource.Id, since an unknown name makes
                // GetField return null and this line throw.
                TextView view = activity.FindViewById<TextView>((int)typeof(Resource.Id).GetField(parts[0]).GetValue(null));
                if (parts.Length == 2)
                {
                    view.Text = parts[1];
                    continue;
                }
                view.PerformClick();
                foreach (FieldInfo field in typeof(Resource.Id).GetFields())
                {
                    // Ids that are not in the loaded layout give null and are skipped.
                    TextView shown = activity.FindViewById<TextView>((int)field.GetValue(null));
                    if (shown != null)
                    {
                        // The colour is printed as eight hex digits of ARGB, so black prints
                        // FF000000.
                        Console.WriteLine(field.Name + ": " + shown.Text + " #" + shown.CurrentTextColor.ToString("X8"));
                    }
                }
            }
        }
    }
}
