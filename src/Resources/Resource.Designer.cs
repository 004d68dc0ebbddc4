#pragma warning disable 1591

namespace Sys_Op_App {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		public static void UpdateIdValues() {
		}

		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f05000a
			public const int button1 = 2131034122;
			
			// aapt resource value: 0x7f05000f
			public const int button2 = 2131034127;
			
			// aapt resource value: 0x7f050001
			public const int editText1 = 2131034113;
			
			// aapt resource value: 0x7f050012
			public const int editText10 = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int editText11 = 2131034131;
			
			// aapt resource value: 0x7f050003
			public const int editText2 = 2131034115;
			
			// aapt resource value: 0x7f050005
			public const int editText3 = 2131034117;
			
			// aapt resource value: 0x7f050007
			public const int editText4 = 2131034119;
			
			// aapt resource value: 0x7f05000c
			public const int editText7 = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int editText8 = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int editText9 = 2131034126;
			
			// aapt resource value: 0x7f050000
			public const int textView1 = 2131034112;
			
			// aapt resource value: 0x7f050008
			public const int textView10 = 2131034120;
			
			// aapt resource value: 0x7f050011
			public const int textView11 = 2131034129;
			
			// aapt resource value: 0x7f050010
			public const int textView12 = 2131034128;
			
			// aapt resource value: 0x7f050002
			public const int textView2 = 2131034114;
			
			// aapt resource value: 0x7f050004
			public const int textView3 = 2131034116;
			
			// aapt resource value: 0x7f050006
			public const int textView4 = 2131034118;
			
			// aapt resource value: 0x7f05000b
			public const int textView7 = 2131034123;
			
			// aapt resource value: 0x7f050009
			public const int textView9 = 2131034121;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int Main = 2130903040;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f020000
			public const int icon = 2130837504;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f040001
			public const int app_name = 2130968577;
			
			// aapt resource value: 0x7f040000
			public const int hello = 2130968576;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
