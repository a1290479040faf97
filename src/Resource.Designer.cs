#pragma warning disable 1591

namespace FM_Player {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public partial class Animation {
			
			// aapt resource value: 0x7f040000
			public const int slide_right = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int slide_up = 2130968577;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int ani_alpha_in = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int ani_alpha_out = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int AnimacionTranslate = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int banner = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int ic_antena_off = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int ic_antena_on = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int ic_btn_comment = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int ic_btn_comment_off = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int ic_btn_comment_press = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int ic_btn_play = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int ic_btn_play_off = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int ic_btn_play_press = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int ic_btn_signup = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int ic_btn_stop = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int ic_btn_stop_off = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int ic_btn_stop_press = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int Icon = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int iconfav = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int iconfav_nuevo = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int logo = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int menu_bg = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int menu_logo = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int style_btn_blue = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int style_btn_comment = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int style_btn_orange = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int style_btn_play = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int style_btn_signup = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int style_btn_stop = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int style_edit_text = 2130837532;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f070002
			public const int btn_messenger_send = 2131165186;
			
			// aapt resource value: 0x7f070008
			public const int imageView1 = 2131165192;
			
			// aapt resource value: 0x7f070006
			public const int linearLayout1 = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int linearLayout2 = 2131165191;
			
			// aapt resource value: 0x7f070009
			public const int linearLayout3 = 2131165193;
			
			// aapt resource value: 0x7f07000c
			public const int linearLayout4 = 2131165196;
			
			// aapt resource value: 0x7f070010
			public const int linearLayout5 = 2131165200;
			
			// aapt resource value: 0x7f07000d
			public const int radio_btn_comment = 2131165197;
			
			// aapt resource value: 0x7f07000a
			public const int radio_btn_play = 2131165194;
			
			// aapt resource value: 0x7f07000e
			public const int radio_btn_signup = 2131165198;
			
			// aapt resource value: 0x7f07000b
			public const int radio_btn_stop = 2131165195;
			
			// aapt resource value: 0x7f070014
			public const int radio_image = 2131165204;
			
			// aapt resource value: 0x7f070011
			public const int radio_img_antena = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int radio_txt_antena = 2131165202;
			
			// aapt resource value: 0x7f07000f
			public const int radio_txt_name = 2131165199;
			
			// aapt resource value: 0x7f070013
			public const int radio_txt_usuario = 2131165203;
			
			// aapt resource value: 0x7f070016
			public const int splash_img_logo = 2131165206;
			
			// aapt resource value: 0x7f070015
			public const int splash_layout = 2131165205;
			
			// aapt resource value: 0x7f070005
			public const int sup_btn_signup = 2131165189;
			
			// aapt resource value: 0x7f070004
			public const int sup_txt_email = 2131165188;
			
			// aapt resource value: 0x7f070003
			public const int sup_txt_nombre = 2131165187;
			
			// aapt resource value: 0x7f070000
			public const int textView1 = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int txt_messenger_text = 2131165185;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int dialog_send_messeger = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int dialog_sign_up = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int radio = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int WelcomeUI = 2130903043;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f050000
			public const int ApplicationName = 2131034112;
			
			// aapt resource value: 0x7f05000a
			public const int Radio_Status_Buffer = 2131034122;
			
			// aapt resource value: 0x7f050009
			public const int Radio_Status_Buffering = 2131034121;
			
			// aapt resource value: 0x7f05000e
			public const int Radio_Status_Error = 2131034126;
			
			// aapt resource value: 0x7f05000d
			public const int Radio_Status_NoConnection = 2131034125;
			
			// aapt resource value: 0x7f05000b
			public const int Radio_Status_Playing = 2131034123;
			
			// aapt resource value: 0x7f050008
			public const int Radio_Status_Search = 2131034120;
			
			// aapt resource value: 0x7f05000c
			public const int Radio_Status_Waiting = 2131034124;
			
			// aapt resource value: 0x7f050006
			public const int Radio_Streaming_Path = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int Radio_Streaming_Path_OLD = 2131034119;
			
			// aapt resource value: 0x7f050001
			public const int ServerWeb = 2131034113;
			
			// aapt resource value: 0x7f050003
			public const int WS_IP = 2131034115;
			
			// aapt resource value: 0x7f050005
			public const int WS_Img = 2131034117;
			
			// aapt resource value: 0x7f050004
			public const int WS_Path = 2131034116;
			
			// aapt resource value: 0x7f050002
			public const int WebService = 2131034114;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f060000
			public const int dialog_animation = 2131099648;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
