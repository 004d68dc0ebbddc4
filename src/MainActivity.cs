/*
 * Builds one screen with two separate calculators, each run from a button click handler. The first
 * reads three capacity and percentage pairs plus M, sums each pair's product scaled by 0.01 as
 * governor response, and writes totals to TOTALD and TOTALG. When M exceeds that sum, it turns the
 * totals red and shows a toast. The second estimates the MW to shed from a system size and a
 * measured frequency at 6 percent per hertz below 60. Both handlers first replace unparsable input
 * with defaults written back into the fields.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Sys_Op_App
{
    [Activity(Label = "Dynamic Reserve Calculator", MainLauncher = true, Icon = "@mipmap/icon")]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main);
            Button button1 = FindViewById<Button>(Resource.Id.button1);
            Button button2 = FindViewById<Button>(Resource.Id.button2);
            // Only usage defines these locals: R, G and V are each multiplied by rD, gD and vD
            // respectively, while M is compared and added separately.
            EditText R = FindViewById<EditText>(Resource.Id.editText1);
            EditText G = FindViewById<EditText>(Resource.Id.editText2);
            EditText V = FindViewById<EditText>(Resource.Id.editText3);
            EditText M = FindViewById<EditText>(Resource.Id.editText4);
            EditText rD = FindViewById<EditText>(Resource.Id.editText7);
            EditText gD = FindViewById<EditText>(Resource.Id.editText8);
            EditText vD = FindViewById<EditText>(Resource.Id.editText9);
            TextView TOTALD = FindViewById<TextView>(Resource.Id.textView9);
            TextView TOTALG = FindViewById<TextView>(Resource.Id.textView10);
            TextView TOTALLOAD = FindViewById<TextView>(Resource.Id.textView12);
            TextView ML = FindViewById<TextView>(Resource.Id.textView4);
            EditText megawatts = FindViewById<EditText>(Resource.Id.editText10);
            EditText frequency = FindViewById<EditText>(Resource.Id.editText11);


            // Starting values; the first click handler falls back to these same strings when a
            // field cannot be parsed, so keep both sets in step.
            R.Text = "300";
            G.Text = "100";
            V.Text = "400";
            M.Text = "50";
            rD.Text = "5";
            gD.Text = "15";
            vD.Text = "25";

            TOTALD.Text = "";
            TOTALG.Text = "";

            button1.Click += delegate (object sender, EventArgs e)
            {
                // Writing the default back into the field lets the user see the substitution, and
                // the Convert calls below then parse text that already passed the same
                // current-culture check.
                if (!decimal.TryParse(R.Text, out _))
                {
                    R.Text = "300";
                }

                if (!decimal.TryParse(G.Text, out _))
                {
                    G.Text = "100";
                }

                if (!decimal.TryParse(V.Text, out _))
                {
                    V.Text = "400";
                }

                if (!decimal.TryParse(M.Text, out _))
                {
                    M.Text = "50";
                }

                if (!decimal.TryParse(rD.Text, out _))
                {
                    rD.Text = "5";
                }

                if (!decimal.TryParse(gD.Text, out _))
                {
                    gD.Text = "15";
                }

                if (!decimal.TryParse(vD.Text, out _))
                {
                    vD.Text = "25";
                }

                string gOVNSTR = "";

                decimal rDEC = Convert.ToDecimal(R.Text);
                decimal gDEC = Convert.ToDecimal(G.Text);
                decimal vDEC = Convert.ToDecimal(V.Text);
                decimal rdDEC = Convert.ToDecimal(rD.Text);
                decimal gdDEC = Convert.ToDecimal(gD.Text);
                decimal vdDEC = Convert.ToDecimal(vD.Text);
                decimal rDYN;
                decimal gDYN;
                decimal vDYN;
                decimal mDEC = Convert.ToDecimal(M.Text);
                decimal percent = .01M;

                // Each contribution is capacity times percentage: with defaults, 300*5*0.01 = 15,
                // 100*15*0.01 = 15 and 400*25*0.01 = 100, so gOVN is 130.
                rDYN = rDEC * rdDEC * percent;
                gDYN = gDEC * gdDEC * percent;
                vDYN = vDEC * vdDEC * percent;
                decimal gOVN;
                // DYNG is twice the governor response (260 with defaults) and is displayed only
                // when M exceeds gOVN. Otherwise DYNMSG, the response plus M (130 + 50 = 180), is
                // shown.
                decimal DYNG = ((rDYN + gDYN + vDYN) + (rDYN + gDYN + vDYN));

                gOVN = rDYN + gDYN + vDYN;

                decimal DYNMSG = (rDYN + gDYN + vDYN + mDEC);

                // The comparison is strict, so M equal to gOVN takes the else branch. With
                // defaults 50 < 130; entering M = 200 would turn the totals red and display 260.
                if (mDEC > gOVN)
                {
                    TOTALD.SetTextColor(Android.Graphics.Color.Red);
                    TOTALD.Text = DYNG.ToString() + " MW Total Dynamic Reserves";

                    gOVNSTR = Convert.ToString(gOVN);
                    TOTALG.SetTextColor(Android.Graphics.Color.Red);
                    TOTALG.Text = gOVNSTR + " MW Total Governor Response";
                    ML.SetTextColor(Android.Graphics.Color.Red);
                    M.SetTextColor(Android.Graphics.Color.Red);
                    string text = "Under Frequency Load Restored Higher Than Governor Response";
                    Toast.MakeText(ApplicationContext, text, ToastLength.Long).Show();

                }
                else
                {
                    TOTALD.SetTextColor(Android.Graphics.Color.OrangeRed);
                    TOTALD.Text = DYNMSG.ToString() + " MW Total Dynamic Reserves";

                    gOVNSTR = Convert.ToString(gOVN);
                    TOTALG.SetTextColor(Android.Graphics.Color.OrangeRed);
                    TOTALG.Text = gOVNSTR + " MW Total Governor Response";

                    // Resetting to black undoes red set by an earlier click, since the views keep
                    // their colour between clicks.
                    ML.SetTextColor(Android.Graphics.Color.Black);
                    M.SetTextColor(Android.Graphics.Color.Black);
                }
            };

            button2.Click += delegate (object sender, EventArgs e)
            {
                // Unlike the reserve fields, these two get no value in OnCreate; their defaults
                // are applied only here on click.
                if (!double.TryParse(megawatts.Text, out _))
                {
                    megawatts.Text = "1000";
                }

                if (!double.TryParse(frequency.Text, out _))
                {
                    frequency.Text = "58";
                }

                string mwSTR = megawatts.Text;
                string hzSTR = frequency.Text;

                double mwDBL = Convert.ToDouble(mwSTR);
                double hzDBL = Convert.ToDouble(hzSTR);
                double shed;
                double totalLoad;
                // Shed is 6 percent of system size per hertz below 60: defaults of 1000 MW at 58
                // Hz give 2 * 0.06 * 1000 = 120 MW. Above 60 Hz the result is negative and is
                // still displayed.
                double hzLoad = 60.00 - hzDBL;
                shed = hzLoad * .06;
                totalLoad = shed * mwDBL;
                TOTALLOAD.SetTextColor(Android.Graphics.Color.Red);
                TOTALLOAD.Text = "Shed " + totalLoad + " MW to restore frequency to 60 Hz";
                // Both checks run after the text is already updated and are independent of each
                // other. Frequency at or below 55 Hz triggers the first toast, and about 60.01 Hz
                // or more triggers the second.
                if (hzLoad >= 5.0)
                {
                    string text = "Game over, thanks for playing. Start a Blackstart unit.";
                    Toast.MakeText(ApplicationContext, text, ToastLength.Long).Show();
                }
                if (hzLoad <= -0.01)
                {
                    string text = "Frequency is above 60 Hz. If you decide to shed load, please update your resume.";
                    Toast.MakeText(ApplicationContext, text, ToastLength.Long).Show();
                }
            };
        }
    }
}
