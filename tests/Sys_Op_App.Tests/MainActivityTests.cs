/*
 * Drives MainActivity through the Mono.Android stub: each test fills EditText fields, taps a
 * button and checks the text and ARGB color the views end up with. Because the stub writes a shown
 * Toast to standard output, routing Console into a StringWriter lets a test check which toast
 * appeared, if any.
 */
using System;
using System.IO;
using Android.App;
using Android.Graphics;
using Android.Widget;
using Xunit;

namespace Sys_Op_App.Tests
{
    public class MainActivityTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with a freshly created
        /// activity and an empty screen.
        /// </summary>
        readonly MainActivity activity = new MainActivity();
        readonly StringWriter screen = new StringWriter();

        public MainActivityTests()
        {
            new Instrumentation().CallActivityOnCreate(activity, null);
            // Redirected after OnCreate, so screen holds only output caused by the test's own
            // taps.
            Console.SetOut(screen);
        }

        TextView View(int id)
        {
            return activity.FindViewById<TextView>(id);
        }

        /// <summary>
        /// Each field id must name an EditText, or the cast in FindViewById fails; all fields are
        /// set before the single click.
        /// </summary>
        void Tap(int button, params (int Id, string Text)[] fields)
        {
            foreach ((int Id, string Text) field in fields)
            {
                activity.FindViewById<EditText>(field.Id).Text = field.Text;
            }
            activity.FindViewById<Button>(button).PerformClick();
        }

        void AssertShown(int id, string text, Color color)
        {
            Assert.Equal(text, View(id).Text);
            Assert.Equal(color.ToArgb(), View(id).CurrentTextColor);
        }

        [Fact]
        public void DynamicReservesAddRestoredLoadToGovernorResponse()
        {
            // Governor response is each unit's MW times its percent: 200×10% + 50×20% + 100×30% =
            // 60, and adding the 10 MW restored gives 70.
            Tap(Resource.Id.button1, (Resource.Id.editText1, "200"), (Resource.Id.editText2, "50"), (Resource.Id.editText3, "100"),
                (Resource.Id.editText4, "10"), (Resource.Id.editText7, "10"), (Resource.Id.editText8, "20"), (Resource.Id.editText9, "30"));

            AssertShown(Resource.Id.textView9, "70.00 MW Total Dynamic Reserves", Color.OrangeRed);
            AssertShown(Resource.Id.textView10, "60.00 MW Total Governor Response", Color.OrangeRed);
            AssertShown(Resource.Id.editText4, "10", Color.Black);
            AssertShown(Resource.Id.textView4, "Under Frequency Load Restored (MW)", Color.Black);
            Assert.Empty(screen.ToString());
        }

        [Fact]
        public void RestoredLoadAboveGovernorResponseDoublesReservesInRedUntilItDrops()
        {
            // With the other fields as OnCreate leaves them, governor response is 130 MW, so 131
            // MW restored exceeds it and reserves show 2 × 130 = 260 in red.
            Tap(Resource.Id.button1, (Resource.Id.editText4, "131"));

            AssertShown(Resource.Id.textView9, "260.00 MW Total Dynamic Reserves", Color.Red);
            AssertShown(Resource.Id.textView10, "130.00 MW Total Governor Response", Color.Red);
            Assert.Equal(Color.Red.ToArgb(), View(Resource.Id.editText4).CurrentTextColor);
            Assert.Equal(Color.Red.ToArgb(), View(Resource.Id.textView4).CurrentTextColor);
            Assert.Equal("Toast: Under Frequency Load Restored Higher Than Governor Response", screen.ToString().Trim());

            // At 130 the restored load no longer exceeds the governor response, so reserves are
            // 130 + 130 = 260 and the colors go back to OrangeRed and black.
            Tap(Resource.Id.button1, (Resource.Id.editText4, "130"));

            AssertShown(Resource.Id.textView9, "260.00 MW Total Dynamic Reserves", Color.OrangeRed);
            Assert.Equal(Color.Black.ToArgb(), View(Resource.Id.editText4).CurrentTextColor);
            Assert.Equal(Color.Black.ToArgb(), View(Resource.Id.textView4).CurrentTextColor);
        }

        [Fact]
        public void EmptyOrNonNumericFieldsGetTheirDefaultsBack()
        {
            int[] fields = { Resource.Id.editText1, Resource.Id.editText2, Resource.Id.editText3, Resource.Id.editText4,
                Resource.Id.editText7, Resource.Id.editText8, Resource.Id.editText9, Resource.Id.editText10, Resource.Id.editText11 };
            foreach (int field in fields)
            {
                View(field).Text = "";
            }
            Tap(Resource.Id.button1, (Resource.Id.editText2, "abc"));
            Tap(Resource.Id.button2, (Resource.Id.editText11, "abc"));

            Assert.Equal(new[] { "300", "100", "400", "50", "5", "15", "25", "1000", "58" }, Array.ConvertAll(fields, field => View(field).Text));
            // With the defaults, 300×5% + 100×15% + 400×25% = 130 governor response, plus 50
            // restored gives 180; 1000 MW at 2 Hz below 60 sheds 1000 × 6% × 2 = 120.
            Assert.Equal("180.00 MW Total Dynamic Reserves", View(Resource.Id.textView9).Text);
            Assert.Equal("130.00 MW Total Governor Response", View(Resource.Id.textView10).Text);
            Assert.Equal("Shed 120 MW to restore frequency to 60 Hz", View(Resource.Id.textView12).Text);
        }

        [Fact]
        public void LoadShedIsSixPercentOfLoadPerHertzBelowSixty()
        {
            // 2000 MW × 6% × (60 − 59.5) = 60 MW.
            Tap(Resource.Id.button2, (Resource.Id.editText10, "2000"), (Resource.Id.editText11, "59.5"));

            AssertShown(Resource.Id.textView12, "Shed 60 MW to restore frequency to 60 Hz", Color.Red);
            Assert.Empty(screen.ToString());
        }

        [Fact]
        public void LoadShedWarnsFiveHertzBelowAndAboveSixty()
        {
            Tap(Resource.Id.button2, (Resource.Id.editText11, "55"));
            Assert.Equal("Toast: Game over, thanks for playing. Start a Blackstart unit.", screen.ToString().Trim());

            // Cleared so the next assertion sees only the toast from the 61 Hz tap.
            screen.GetStringBuilder().Clear();
            Tap(Resource.Id.button2, (Resource.Id.editText11, "61"));
            Assert.Equal("Toast: Frequency is above 60 Hz. If you decide to shed load, please update your resume.", screen.ToString().Trim());
        }
    }
}
