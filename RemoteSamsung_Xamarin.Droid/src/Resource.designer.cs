#pragma warning disable 1591

namespace RemoteSamsung_Xamarin.Droid {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxBind = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxBind;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxDropDownItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxDropDownItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxGroupItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxGroupItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxLang = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxLang;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxSource = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxSource;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxTemplate;
			global::MvvmCross.Binding.Droid.Resource.Id.MvvmCrossTagId = global::RemoteSamsung_Xamarin.Droid.Resource.Id.MvvmCrossTagId;
			global::MvvmCross.Binding.Droid.Resource.Id.MvxBindingTagUnique = global::RemoteSamsung_Xamarin.Droid.Resource.Id.MvxBindingTagUnique;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxBinding = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxBinding;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxBinding_MvxBind = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxBinding_MvxBind;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxBinding_MvxLang = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxBinding_MvxLang;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxControl = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxControl;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxControl_MvxTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxControl_MvxTemplate;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxExpandableListView = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxExpandableListView;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxImageView = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxImageView;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxImageView_MvxSource = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxImageView_MvxSource;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxListView = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxListView;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxListView_MvxDropDownItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxListView_MvxDropDownItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxListView_MvxItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxListView_MvxItemTemplate;
			global::MvvmCross.Droid.Support.Core.UI.Resource.String.library_name = global::RemoteSamsung_Xamarin.Droid.Resource.String.library_name;
			global::MvvmCross.Droid.Support.Fragment.Resource.Attribute.MvxBind = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxBind;
			global::MvvmCross.Droid.Support.Fragment.Resource.Attribute.MvxDropDownItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxDropDownItemTemplate;
			global::MvvmCross.Droid.Support.Fragment.Resource.Attribute.MvxGroupItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxGroupItemTemplate;
			global::MvvmCross.Droid.Support.Fragment.Resource.Attribute.MvxItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxItemTemplate;
			global::MvvmCross.Droid.Support.Fragment.Resource.Attribute.MvxLang = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxLang;
			global::MvvmCross.Droid.Support.Fragment.Resource.Attribute.MvxSource = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxSource;
			global::MvvmCross.Droid.Support.Fragment.Resource.Attribute.MvxTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Attribute.MvxTemplate;
			global::MvvmCross.Droid.Support.Fragment.Resource.Id.MvvmCrossTagId = global::RemoteSamsung_Xamarin.Droid.Resource.Id.MvvmCrossTagId;
			global::MvvmCross.Droid.Support.Fragment.Resource.Id.MvxBindingTagUnique = global::RemoteSamsung_Xamarin.Droid.Resource.Id.MvxBindingTagUnique;
			global::MvvmCross.Droid.Support.Fragment.Resource.String.library_name = global::RemoteSamsung_Xamarin.Droid.Resource.String.library_name;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxBinding = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxBinding;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxBinding_MvxBind = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxBinding_MvxBind;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxBinding_MvxLang = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxBinding_MvxLang;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxControl = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxControl;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxControl_MvxTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxControl_MvxTemplate;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxExpandableListView = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxExpandableListView;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxImageView = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxImageView;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxImageView_MvxSource = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxImageView_MvxSource;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxListView = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxListView;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxListView_MvxDropDownItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxListView_MvxDropDownItemTemplate;
			global::MvvmCross.Droid.Support.Fragment.Resource.Styleable.MvxListView_MvxItemTemplate = global::RemoteSamsung_Xamarin.Droid.Resource.Styleable.MvxListView_MvxItemTemplate;
			global::Rssdp.Resource.String.ApplicationName = global::RemoteSamsung_Xamarin.Droid.Resource.String.ApplicationName;
			global::Rssdp.Resource.String.Hello = global::RemoteSamsung_Xamarin.Droid.Resource.String.Hello;
		}
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f010000
			public const int MvxBind = 2130771968;
			
			// aapt resource value: 0x7f010004
			public const int MvxDropDownItemTemplate = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int MvxGroupItemTemplate = 2130771973;
			
			// aapt resource value: 0x7f010003
			public const int MvxItemTemplate = 2130771971;
			
			// aapt resource value: 0x7f010001
			public const int MvxLang = 2130771969;
			
			// aapt resource value: 0x7f010006
			public const int MvxSource = 2130771974;
			
			// aapt resource value: 0x7f010002
			public const int MvxTemplate = 2130771970;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int icon = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int icon_hires = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int key_0 = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int key_1 = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int key_2 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int key_3 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int key_4 = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int key_5 = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int key_6 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int key_7 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int key_8 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int key_9 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int key_blue = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int key_chdown = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int key_chup = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int key_contents = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int key_down = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int key_dtv = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int key_enter = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int key_exit = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int key_ff = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int key_green = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int key_guide = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int key_info = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int key_left = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int key_menu = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int key_mute = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int key_play = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int key_poweroff = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int key_prech = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int key_rec = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int key_red = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int key_return = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int key_rewind = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int key_right = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int key_sleep = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int key_source = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int key_stop = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int key_tools = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int key_up = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int key_voldown = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int key_volup = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int key_yellow = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int splash720p = 2130837547;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f030000
			public const int MvvmCrossTagId = 2131034112;
			
			// aapt resource value: 0x7f030001
			public const int MvxBindingTagUnique = 2131034113;
			
			// aapt resource value: 0x7f030003
			public const int content_frame = 2131034115;
			
			// aapt resource value: 0x7f030002
			public const int drawer_layout = 2131034114;
			
			// aapt resource value: 0x7f030004
			public const int left_drawer = 2131034116;
			
			// aapt resource value: 0x7f030009
			public const int menu_preferences = 2131034121;
			
			// aapt resource value: 0x7f030008
			public const int mobileip = 2131034120;
			
			// aapt resource value: 0x7f030007
			public const int mobilemac = 2131034119;
			
			// aapt resource value: 0x7f030005
			public const int toolbar = 2131034117;
			
			// aapt resource value: 0x7f030006
			public const int tvip = 2131034118;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f040000
			public const int DrawerLayout = 2130903040;
			
			// aapt resource value: 0x7f040001
			public const int RemoteView = 2130903041;
			
			// aapt resource value: 0x7f040002
			public const int SettingsView = 2130903042;
			
			// aapt resource value: 0x7f040003
			public const int SplashScreen = 2130903043;
			
			// aapt resource value: 0x7f040004
			public const int toolbar = 2130903044;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f090000
			public const int top_menus = 2131165184;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f050001
			public const int ApplicationName = 2130968577;
			
			// aapt resource value: 0x7f050000
			public const int Hello = 2130968576;
			
			// aapt resource value: 0x7f050003
			public const int app_name = 2130968579;
			
			// aapt resource value: 0x7f050002
			public const int library_name = 2130968578;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f060000
			public const int Theme_Main = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int Theme_Splash = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int buttons_row = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int buttons_row_separated = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int remote_big_button = 2131099652;
			
			// aapt resource value: 0x7f060007
			public const int settings_editview = 2131099655;
			
			// aapt resource value: 0x7f060005
			public const int settings_textview = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int settings_textview_header = 2131099654;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			// aapt resource value: { 7f010000,7f010001 }
			public static int[] MvxBinding = new int[] {
					2130771968,
					2130771969};
			
			// aapt resource value: 0
			public const int MvxBinding_MvxBind = 0;
			
			// aapt resource value: 1
			public const int MvxBinding_MvxLang = 1;
			
			// aapt resource value: { 7f010002 }
			public static int[] MvxControl = new int[] {
					2130771970};
			
			// aapt resource value: 0
			public const int MvxControl_MvxTemplate = 0;
			
			// aapt resource value: { 7f010005 }
			public static int[] MvxExpandableListView = new int[] {
					2130771973};
			
			// aapt resource value: 0
			public const int MvxExpandableListView_MvxGroupItemTemplate = 0;
			
			// aapt resource value: { 7f010006 }
			public static int[] MvxImageView = new int[] {
					2130771974};
			
			// aapt resource value: 0
			public const int MvxImageView_MvxSource = 0;
			
			// aapt resource value: { 7f010003,7f010004 }
			public static int[] MvxListView = new int[] {
					2130771971,
					2130771972};
			
			// aapt resource value: 1
			public const int MvxListView_MvxDropDownItemTemplate = 1;
			
			// aapt resource value: 0
			public const int MvxListView_MvxItemTemplate = 0;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
