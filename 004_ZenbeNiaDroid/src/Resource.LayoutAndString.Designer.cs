#pragma warning disable 1591

namespace ZenbeNia.Droid {
	
	
	/// <summary>
	/// Wrapper class for application resources.
	/// </summary>
	public partial class Resource {
		
		public partial class Id {
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f050000
			public const int abc_config_activityDefaultDur = 2131296256;
			
			// aapt resource value: 0x7f050001
			public const int abc_config_activityShortDur = 2131296257;
			
			// aapt resource value: 0x7f050002
			public const int app_bar_elevation_anim_duration = 2131296258;
			
			// aapt resource value: 0x7f050003
			public const int bottom_sheet_slide_duration = 2131296259;
			
			// aapt resource value: 0x7f050004
			public const int cancel_button_image_alpha = 2131296260;
			
			// aapt resource value: 0x7f050005
			public const int config_tooltipAnimTime = 2131296261;
			
			// aapt resource value: 0x7f050006
			public const int design_snackbar_text_max_lines = 2131296262;
			
			// aapt resource value: 0x7f050007
			public const int design_tab_indicator_anim_duration_ms = 2131296263;
			
			// aapt resource value: 0x7f050008
			public const int hide_password_duration = 2131296264;
			
			// aapt resource value: 0x7f050009
			public const int m3_badge_max_number = 2131296265;
			
			// aapt resource value: 0x7f05000a
			public const int m3_btn_anim_delay_ms = 2131296266;
			
			// aapt resource value: 0x7f05000b
			public const int m3_btn_anim_duration_ms = 2131296267;
			
			// aapt resource value: 0x7f05000c
			public const int m3_card_anim_delay_ms = 2131296268;
			
			// aapt resource value: 0x7f05000d
			public const int m3_card_anim_duration_ms = 2131296269;
			
			// aapt resource value: 0x7f05000e
			public const int m3_chip_anim_duration = 2131296270;
			
			// aapt resource value: 0x7f05000f
			public const int m3_sys_motion_duration_extra_long1 = 2131296271;
			
			// aapt resource value: 0x7f050010
			public const int m3_sys_motion_duration_extra_long2 = 2131296272;
			
			// aapt resource value: 0x7f050011
			public const int m3_sys_motion_duration_extra_long3 = 2131296273;
			
			// aapt resource value: 0x7f050012
			public const int m3_sys_motion_duration_extra_long4 = 2131296274;
			
			// aapt resource value: 0x7f050013
			public const int m3_sys_motion_duration_long1 = 2131296275;
			
			// aapt resource value: 0x7f050014
			public const int m3_sys_motion_duration_long2 = 2131296276;
			
			// aapt resource value: 0x7f050015
			public const int m3_sys_motion_duration_long3 = 2131296277;
			
			// aapt resource value: 0x7f050016
			public const int m3_sys_motion_duration_long4 = 2131296278;
			
			// aapt resource value: 0x7f050017
			public const int m3_sys_motion_duration_medium1 = 2131296279;
			
			// aapt resource value: 0x7f050018
			public const int m3_sys_motion_duration_medium2 = 2131296280;
			
			// aapt resource value: 0x7f050019
			public const int m3_sys_motion_duration_medium3 = 2131296281;
			
			// aapt resource value: 0x7f05001a
			public const int m3_sys_motion_duration_medium4 = 2131296282;
			
			// aapt resource value: 0x7f05001b
			public const int m3_sys_motion_duration_short1 = 2131296283;
			
			// aapt resource value: 0x7f05001c
			public const int m3_sys_motion_duration_short2 = 2131296284;
			
			// aapt resource value: 0x7f05001d
			public const int m3_sys_motion_duration_short3 = 2131296285;
			
			// aapt resource value: 0x7f05001e
			public const int m3_sys_motion_duration_short4 = 2131296286;
			
			// aapt resource value: 0x7f05001f
			public const int m3_sys_motion_path = 2131296287;
			
			// aapt resource value: 0x7f050020
			public const int m3_sys_shape_corner_extra_large_corner_family = 2131296288;
			
			// aapt resource value: 0x7f050021
			public const int m3_sys_shape_corner_extra_small_corner_family = 2131296289;
			
			// aapt resource value: 0x7f050022
			public const int m3_sys_shape_corner_full_corner_family = 2131296290;
			
			// aapt resource value: 0x7f050023
			public const int m3_sys_shape_corner_large_corner_family = 2131296291;
			
			// aapt resource value: 0x7f050024
			public const int m3_sys_shape_corner_medium_corner_family = 2131296292;
			
			// aapt resource value: 0x7f050025
			public const int m3_sys_shape_corner_small_corner_family = 2131296293;
			
			// aapt resource value: 0x7f050026
			public const int material_motion_duration_long_1 = 2131296294;
			
			// aapt resource value: 0x7f050027
			public const int material_motion_duration_long_2 = 2131296295;
			
			// aapt resource value: 0x7f050028
			public const int material_motion_duration_medium_1 = 2131296296;
			
			// aapt resource value: 0x7f050029
			public const int material_motion_duration_medium_2 = 2131296297;
			
			// aapt resource value: 0x7f05002a
			public const int material_motion_duration_short_1 = 2131296298;
			
			// aapt resource value: 0x7f05002b
			public const int material_motion_duration_short_2 = 2131296299;
			
			// aapt resource value: 0x7f05002c
			public const int material_motion_path = 2131296300;
			
			// aapt resource value: 0x7f05002d
			public const int mtrl_badge_max_character_count = 2131296301;
			
			// aapt resource value: 0x7f05002e
			public const int mtrl_btn_anim_delay_ms = 2131296302;
			
			// aapt resource value: 0x7f05002f
			public const int mtrl_btn_anim_duration_ms = 2131296303;
			
			// aapt resource value: 0x7f050030
			public const int mtrl_calendar_header_orientation = 2131296304;
			
			// aapt resource value: 0x7f050031
			public const int mtrl_calendar_selection_text_lines = 2131296305;
			
			// aapt resource value: 0x7f050032
			public const int mtrl_calendar_year_selector_span = 2131296306;
			
			// aapt resource value: 0x7f050033
			public const int mtrl_card_anim_delay_ms = 2131296307;
			
			// aapt resource value: 0x7f050034
			public const int mtrl_card_anim_duration_ms = 2131296308;
			
			// aapt resource value: 0x7f050035
			public const int mtrl_chip_anim_duration = 2131296309;
			
			// aapt resource value: 0x7f050036
			public const int mtrl_switch_thumb_motion_duration = 2131296310;
			
			// aapt resource value: 0x7f050037
			public const int mtrl_switch_thumb_post_morphing_duration = 2131296311;
			
			// aapt resource value: 0x7f050038
			public const int mtrl_switch_thumb_pre_morphing_duration = 2131296312;
			
			// aapt resource value: 0x7f050039
			public const int mtrl_switch_thumb_pressed_duration = 2131296313;
			
			// aapt resource value: 0x7f05003a
			public const int mtrl_switch_thumb_viewport_center_coordinate = 2131296314;
			
			// aapt resource value: 0x7f05003b
			public const int mtrl_switch_thumb_viewport_size = 2131296315;
			
			// aapt resource value: 0x7f05003c
			public const int mtrl_switch_track_viewport_height = 2131296316;
			
			// aapt resource value: 0x7f05003d
			public const int mtrl_switch_track_viewport_width = 2131296317;
			
			// aapt resource value: 0x7f05003e
			public const int mtrl_tab_indicator_anim_duration_ms = 2131296318;
			
			// aapt resource value: 0x7f05003f
			public const int mtrl_view_gone = 2131296319;
			
			// aapt resource value: 0x7f050040
			public const int mtrl_view_invisible = 2131296320;
			
			// aapt resource value: 0x7f050041
			public const int mtrl_view_visible = 2131296321;
			
			// aapt resource value: 0x7f050042
			public const int show_password_duration = 2131296322;
			
			// aapt resource value: 0x7f050043
			public const int status_bar_notification_info_maxnum = 2131296323;
			
			// aapt resource value: 0x7f050044
			public const int view_gone = 2131296324;
			
			// aapt resource value: 0x7f050045
			public const int view_invisible = 2131296325;
			
			// aapt resource value: 0x7f050046
			public const int view_visible = 2131296326;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Interpolator {
			
			// aapt resource value: 0x7f060000
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131361792;
			
			// aapt resource value: 0x7f060001
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131361793;
			
			// aapt resource value: 0x7f060002
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131361794;
			
			// aapt resource value: 0x7f060003
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131361795;
			
			// aapt resource value: 0x7f060004
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131361796;
			
			// aapt resource value: 0x7f060005
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131361797;
			
			// aapt resource value: 0x7f060006
			public const int fast_out_slow_in = 2131361798;
			
			// aapt resource value: 0x7f060007
			public const int m3_sys_motion_easing_emphasized = 2131361799;
			
			// aapt resource value: 0x7f060008
			public const int m3_sys_motion_easing_emphasized_accelerate = 2131361800;
			
			// aapt resource value: 0x7f060009
			public const int m3_sys_motion_easing_emphasized_decelerate = 2131361801;
			
			// aapt resource value: 0x7f06000a
			public const int m3_sys_motion_easing_linear = 2131361802;
			
			// aapt resource value: 0x7f06000b
			public const int m3_sys_motion_easing_standard = 2131361803;
			
			// aapt resource value: 0x7f06000c
			public const int m3_sys_motion_easing_standard_accelerate = 2131361804;
			
			// aapt resource value: 0x7f06000d
			public const int m3_sys_motion_easing_standard_decelerate = 2131361805;
			
			// aapt resource value: 0x7f06000e
			public const int mtrl_fast_out_linear_in = 2131361806;
			
			// aapt resource value: 0x7f06000f
			public const int mtrl_fast_out_slow_in = 2131361807;
			
			// aapt resource value: 0x7f060010
			public const int mtrl_linear = 2131361808;
			
			// aapt resource value: 0x7f060011
			public const int mtrl_linear_out_slow_in = 2131361809;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f090000
			public const int abc_action_bar_title_item = 2131427328;
			
			// aapt resource value: 0x7f090001
			public const int abc_action_bar_up_container = 2131427329;
			
			// aapt resource value: 0x7f090002
			public const int abc_action_menu_item_layout = 2131427330;
			
			// aapt resource value: 0x7f090003
			public const int abc_action_menu_layout = 2131427331;
			
			// aapt resource value: 0x7f090004
			public const int abc_action_mode_bar = 2131427332;
			
			// aapt resource value: 0x7f090005
			public const int abc_action_mode_close_item_material = 2131427333;
			
			// aapt resource value: 0x7f090006
			public const int abc_activity_chooser_view = 2131427334;
			
			// aapt resource value: 0x7f090007
			public const int abc_activity_chooser_view_list_item = 2131427335;
			
			// aapt resource value: 0x7f090008
			public const int abc_alert_dialog_button_bar_material = 2131427336;
			
			// aapt resource value: 0x7f090009
			public const int abc_alert_dialog_material = 2131427337;
			
			// aapt resource value: 0x7f09000a
			public const int abc_alert_dialog_title_material = 2131427338;
			
			// aapt resource value: 0x7f09000b
			public const int abc_cascading_menu_item_layout = 2131427339;
			
			// aapt resource value: 0x7f09000c
			public const int abc_dialog_title_material = 2131427340;
			
			// aapt resource value: 0x7f09000d
			public const int abc_expanded_menu_layout = 2131427341;
			
			// aapt resource value: 0x7f09000e
			public const int abc_list_menu_item_checkbox = 2131427342;
			
			// aapt resource value: 0x7f09000f
			public const int abc_list_menu_item_icon = 2131427343;
			
			// aapt resource value: 0x7f090010
			public const int abc_list_menu_item_layout = 2131427344;
			
			// aapt resource value: 0x7f090011
			public const int abc_list_menu_item_radio = 2131427345;
			
			// aapt resource value: 0x7f090012
			public const int abc_popup_menu_header_item_layout = 2131427346;
			
			// aapt resource value: 0x7f090013
			public const int abc_popup_menu_item_layout = 2131427347;
			
			// aapt resource value: 0x7f090014
			public const int abc_screen_content_include = 2131427348;
			
			// aapt resource value: 0x7f090015
			public const int abc_screen_simple = 2131427349;
			
			// aapt resource value: 0x7f090016
			public const int abc_screen_simple_overlay_action_mode = 2131427350;
			
			// aapt resource value: 0x7f090017
			public const int abc_screen_toolbar = 2131427351;
			
			// aapt resource value: 0x7f090018
			public const int abc_search_dropdown_item_icons_2line = 2131427352;
			
			// aapt resource value: 0x7f090019
			public const int abc_search_view = 2131427353;
			
			// aapt resource value: 0x7f09001a
			public const int abc_select_dialog_material = 2131427354;
			
			// aapt resource value: 0x7f09001b
			public const int abc_tooltip = 2131427355;
			
			// aapt resource value: 0x7f09001c
			public const int browser_actions_context_menu_page = 2131427356;
			
			// aapt resource value: 0x7f09001d
			public const int browser_actions_context_menu_row = 2131427357;
			
			// aapt resource value: 0x7f09001e
			public const int control_bottom_sheet = 2131427358;
			
			// aapt resource value: 0x7f09001f
			public const int control_bottom_sheet_button = 2131427359;
			
			// aapt resource value: 0x7f090020
			public const int control_bottom_sheet_button_container = 2131427360;
			
			// aapt resource value: 0x7f090021
			public const int control_bottom_sheet_icon_button = 2131427361;
			
			// aapt resource value: 0x7f090022
			public const int control_busy_message = 2131427362;
			
			// aapt resource value: 0x7f090023
			public const int control_eftpos_prompt = 2131427363;
			
			// aapt resource value: 0x7f090024
			public const int control_label_text_block = 2131427364;
			
			// aapt resource value: 0x7f090025
			public const int control_pinpad = 2131427365;
			
			// aapt resource value: 0x7f090026
			public const int control_product_button = 2131427366;
			
			// aapt resource value: 0x7f090027
			public const int control_product_category_button = 2131427367;
			
			// aapt resource value: 0x7f090028
			public const int control_product_image_button = 2131427368;
			
			// aapt resource value: 0x7f090029
			public const int control_product_selector = 2131427369;
			
			// aapt resource value: 0x7f09002a
			public const int control_sale = 2131427370;
			
			// aapt resource value: 0x7f09002b
			public const int control_sale_action_button = 2131427371;
			
			// aapt resource value: 0x7f09002c
			public const int control_sale_bottom = 2131427372;
			
			// aapt resource value: 0x7f09002d
			public const int control_slider = 2131427373;
			
			// aapt resource value: 0x7f09002e
			public const int control_split_button = 2131427374;
			
			// aapt resource value: 0x7f09002f
			public const int control_table = 2131427375;
			
			// aapt resource value: 0x7f090030
			public const int control_textbox2 = 2131427376;
			
			// aapt resource value: 0x7f090031
			public const int control_textbox_outlined = 2131427377;
			
			// aapt resource value: 0x7f090032
			public const int control_zxing_overlay = 2131427378;
			
			// aapt resource value: 0x7f090033
			public const int crud_button = 2131427379;
			
			// aapt resource value: 0x7f090034
			public const int crud_checkbox = 2131427380;
			
			// aapt resource value: 0x7f090035
			public const int crud_combobox = 2131427381;
			
			// aapt resource value: 0x7f090036
			public const int crud_html = 2131427382;
			
			// aapt resource value: 0x7f090037
			public const int crud_label_textblock = 2131427383;
			
			// aapt resource value: 0x7f090038
			public const int crud_multicombobox = 2131427384;
			
			// aapt resource value: 0x7f090039
			public const int crud_printer_settings = 2131427385;
			
			// aapt resource value: 0x7f09003a
			public const int crud_slider = 2131427386;
			
			// aapt resource value: 0x7f09003b
			public const int crud_text = 2131427387;
			
			// aapt resource value: 0x7f09003c
			public const int crud_textblock = 2131427388;
			
			// aapt resource value: 0x7f09003d
			public const int custom_dialog = 2131427389;
			
			// aapt resource value: 0x7f09003e
			public const int design_bottom_navigation_item = 2131427390;
			
			// aapt resource value: 0x7f09003f
			public const int design_bottom_sheet_dialog = 2131427391;
			
			// aapt resource value: 0x7f090040
			public const int design_layout_snackbar = 2131427392;
			
			// aapt resource value: 0x7f090041
			public const int design_layout_snackbar_include = 2131427393;
			
			// aapt resource value: 0x7f090042
			public const int design_layout_tab_icon = 2131427394;
			
			// aapt resource value: 0x7f090043
			public const int design_layout_tab_text = 2131427395;
			
			// aapt resource value: 0x7f090044
			public const int design_menu_item_action_area = 2131427396;
			
			// aapt resource value: 0x7f090045
			public const int design_navigation_item = 2131427397;
			
			// aapt resource value: 0x7f090046
			public const int design_navigation_item_header = 2131427398;
			
			// aapt resource value: 0x7f090047
			public const int design_navigation_item_separator = 2131427399;
			
			// aapt resource value: 0x7f090048
			public const int design_navigation_item_subheader = 2131427400;
			
			// aapt resource value: 0x7f090049
			public const int design_navigation_menu = 2131427401;
			
			// aapt resource value: 0x7f09004a
			public const int design_navigation_menu_item = 2131427402;
			
			// aapt resource value: 0x7f09004b
			public const int design_text_input_end_icon = 2131427403;
			
			// aapt resource value: 0x7f09004c
			public const int design_text_input_start_icon = 2131427404;
			
			// aapt resource value: 0x7f09004d
			public const int feed_update_count = 2131427405;
			
			// aapt resource value: 0x7f09004e
			public const int header_sales_phone_navigation_drawer = 2131427406;
			
			// aapt resource value: 0x7f09004f
			public const int ime_base_split_test_activity = 2131427407;
			
			// aapt resource value: 0x7f090050
			public const int ime_secondary_split_test_activity = 2131427408;
			
			// aapt resource value: 0x7f090051
			public const int list_appointment = 2131427409;
			
			// aapt resource value: 0x7f090052
			public const int list_customer = 2131427410;
			
			// aapt resource value: 0x7f090053
			public const int list_customer_display_item = 2131427411;
			
			// aapt resource value: 0x7f090054
			public const int list_ecommerce_item = 2131427412;
			
			// aapt resource value: 0x7f090055
			public const int list_membership = 2131427413;
			
			// aapt resource value: 0x7f090056
			public const int list_option = 2131427414;
			
			// aapt resource value: 0x7f090057
			public const int list_payment_split_item = 2131427415;
			
			// aapt resource value: 0x7f090058
			public const int list_recall_item = 2131427416;
			
			// aapt resource value: 0x7f090059
			public const int list_recommendation_item = 2131427417;
			
			// aapt resource value: 0x7f09005a
			public const int list_refund_item = 2131427418;
			
			// aapt resource value: 0x7f09005b
			public const int list_sale_item = 2131427419;
			
			// aapt resource value: 0x7f09005c
			public const int list_search_result = 2131427420;
			
			// aapt resource value: 0x7f09005d
			public const int list_self_checkout_item = 2131427421;
			
			// aapt resource value: 0x7f09005e
			public const int list_simple_item = 2131427422;
			
			// aapt resource value: 0x7f09005f
			public const int list_simple_item_card = 2131427423;
			
			// aapt resource value: 0x7f090060
			public const int list_stock_take_item = 2131427424;
			
			// aapt resource value: 0x7f090061
			public const int list_table_list_item = 2131427425;
			
			// aapt resource value: 0x7f090062
			public const int list_takeaway_item = 2131427426;
			
			// aapt resource value: 0x7f090063
			public const int list_transfer_sale_item = 2131427427;
			
			// aapt resource value: 0x7f090064
			public const int list_user_session = 2131427428;
			
			// aapt resource value: 0x7f090065
			public const int m3_alert_dialog = 2131427429;
			
			// aapt resource value: 0x7f090066
			public const int m3_alert_dialog_actions = 2131427430;
			
			// aapt resource value: 0x7f090067
			public const int m3_alert_dialog_title = 2131427431;
			
			// aapt resource value: 0x7f090068
			public const int m3_auto_complete_simple_item = 2131427432;
			
			// aapt resource value: 0x7f090069
			public const int m3_side_sheet_dialog = 2131427433;
			
			// aapt resource value: 0x7f09006a
			public const int Main = 2131427434;
			
			// aapt resource value: 0x7f09006b
			public const int material_chip_input_combo = 2131427435;
			
			// aapt resource value: 0x7f09006c
			public const int material_clock_display = 2131427436;
			
			// aapt resource value: 0x7f09006d
			public const int material_clock_display_divider = 2131427437;
			
			// aapt resource value: 0x7f09006e
			public const int material_clock_period_toggle = 2131427438;
			
			// aapt resource value: 0x7f09006f
			public const int material_clock_period_toggle_land = 2131427439;
			
			// aapt resource value: 0x7f090070
			public const int material_clockface_textview = 2131427440;
			
			// aapt resource value: 0x7f090071
			public const int material_clockface_view = 2131427441;
			
			// aapt resource value: 0x7f090072
			public const int material_radial_view_group = 2131427442;
			
			// aapt resource value: 0x7f090073
			public const int material_textinput_timepicker = 2131427443;
			
			// aapt resource value: 0x7f090074
			public const int material_time_chip = 2131427444;
			
			// aapt resource value: 0x7f090075
			public const int material_time_input = 2131427445;
			
			// aapt resource value: 0x7f090076
			public const int material_timepicker = 2131427446;
			
			// aapt resource value: 0x7f090077
			public const int material_timepicker_dialog = 2131427447;
			
			// aapt resource value: 0x7f090078
			public const int material_timepicker_textinput_display = 2131427448;
			
			// aapt resource value: 0x7f090079
			public const int mtrl_alert_dialog = 2131427449;
			
			// aapt resource value: 0x7f09007a
			public const int mtrl_alert_dialog_actions = 2131427450;
			
			// aapt resource value: 0x7f09007b
			public const int mtrl_alert_dialog_title = 2131427451;
			
			// aapt resource value: 0x7f09007c
			public const int mtrl_alert_select_dialog_item = 2131427452;
			
			// aapt resource value: 0x7f09007d
			public const int mtrl_alert_select_dialog_multichoice = 2131427453;
			
			// aapt resource value: 0x7f09007e
			public const int mtrl_alert_select_dialog_singlechoice = 2131427454;
			
			// aapt resource value: 0x7f09007f
			public const int mtrl_auto_complete_simple_item = 2131427455;
			
			// aapt resource value: 0x7f090080
			public const int mtrl_calendar_day = 2131427456;
			
			// aapt resource value: 0x7f090081
			public const int mtrl_calendar_day_of_week = 2131427457;
			
			// aapt resource value: 0x7f090082
			public const int mtrl_calendar_days_of_week = 2131427458;
			
			// aapt resource value: 0x7f090083
			public const int mtrl_calendar_horizontal = 2131427459;
			
			// aapt resource value: 0x7f090084
			public const int mtrl_calendar_month = 2131427460;
			
			// aapt resource value: 0x7f090085
			public const int mtrl_calendar_month_labeled = 2131427461;
			
			// aapt resource value: 0x7f090086
			public const int mtrl_calendar_month_navigation = 2131427462;
			
			// aapt resource value: 0x7f090087
			public const int mtrl_calendar_months = 2131427463;
			
			// aapt resource value: 0x7f090088
			public const int mtrl_calendar_vertical = 2131427464;
			
			// aapt resource value: 0x7f090089
			public const int mtrl_calendar_year = 2131427465;
			
			// aapt resource value: 0x7f09008a
			public const int mtrl_layout_snackbar = 2131427466;
			
			// aapt resource value: 0x7f09008b
			public const int mtrl_layout_snackbar_include = 2131427467;
			
			// aapt resource value: 0x7f09008c
			public const int mtrl_navigation_rail_item = 2131427468;
			
			// aapt resource value: 0x7f09008d
			public const int mtrl_picker_actions = 2131427469;
			
			// aapt resource value: 0x7f09008e
			public const int mtrl_picker_dialog = 2131427470;
			
			// aapt resource value: 0x7f09008f
			public const int mtrl_picker_fullscreen = 2131427471;
			
			// aapt resource value: 0x7f090090
			public const int mtrl_picker_header_dialog = 2131427472;
			
			// aapt resource value: 0x7f090091
			public const int mtrl_picker_header_fullscreen = 2131427473;
			
			// aapt resource value: 0x7f090092
			public const int mtrl_picker_header_selection_text = 2131427474;
			
			// aapt resource value: 0x7f090093
			public const int mtrl_picker_header_title_text = 2131427475;
			
			// aapt resource value: 0x7f090094
			public const int mtrl_picker_header_toggle = 2131427476;
			
			// aapt resource value: 0x7f090095
			public const int mtrl_picker_text_input_date = 2131427477;
			
			// aapt resource value: 0x7f090096
			public const int mtrl_picker_text_input_date_range = 2131427478;
			
			// aapt resource value: 0x7f090097
			public const int mtrl_search_bar = 2131427479;
			
			// aapt resource value: 0x7f090098
			public const int mtrl_search_view = 2131427480;
			
			// aapt resource value: 0x7f090099
			public const int notification_action = 2131427481;
			
			// aapt resource value: 0x7f09009a
			public const int notification_action_tombstone = 2131427482;
			
			// aapt resource value: 0x7f09009b
			public const int notification_template_custom_big = 2131427483;
			
			// aapt resource value: 0x7f09009c
			public const int notification_template_icon_group = 2131427484;
			
			// aapt resource value: 0x7f09009d
			public const int notification_template_part_chronometer = 2131427485;
			
			// aapt resource value: 0x7f09009e
			public const int notification_template_part_time = 2131427486;
			
			// aapt resource value: 0x7f09009f
			public const int prevent_autofocus = 2131427487;
			
			// aapt resource value: 0x7f0900a0
			public const int select_dialog_item_material = 2131427488;
			
			// aapt resource value: 0x7f0900a1
			public const int select_dialog_multichoice_material = 2131427489;
			
			// aapt resource value: 0x7f0900a2
			public const int select_dialog_singlechoice_material = 2131427490;
			
			// aapt resource value: 0x7f0900a3
			public const int support_simple_spinner_dropdown_item = 2131427491;
			
			// aapt resource value: 0x7f0900a4
			public const int toolbar = 2131427492;
			
			// aapt resource value: 0x7f0900a5
			public const int view_barcode_entry = 2131427493;
			
			// aapt resource value: 0x7f0900a6
			public const int view_card_activation = 2131427494;
			
			// aapt resource value: 0x7f0900a7
			public const int view_crud = 2131427495;
			
			// aapt resource value: 0x7f0900a8
			public const int view_customer_display = 2131427496;
			
			// aapt resource value: 0x7f0900a9
			public const int view_dashboard = 2131427497;
			
			// aapt resource value: 0x7f0900aa
			public const int view_dynamic_crud = 2131427498;
			
			// aapt resource value: 0x7f0900ab
			public const int view_dynamic_crud_tabbed = 2131427499;
			
			// aapt resource value: 0x7f0900ac
			public const int view_kiosk = 2131427500;
			
			// aapt resource value: 0x7f0900ad
			public const int view_kiosk_message_box = 2131427501;
			
			// aapt resource value: 0x7f0900ae
			public const int view_list = 2131427502;
			
			// aapt resource value: 0x7f0900af
			public const int view_qr = 2131427503;
			
			// aapt resource value: 0x7f0900b0
			public const int view_sales_add_customer = 2131427504;
			
			// aapt resource value: 0x7f0900b1
			public const int view_sales_cash_drawer_finish = 2131427505;
			
			// aapt resource value: 0x7f0900b2
			public const int view_sales_cash_drawer_start = 2131427506;
			
			// aapt resource value: 0x7f0900b3
			public const int view_sales_cash_drawer_status = 2131427507;
			
			// aapt resource value: 0x7f0900b4
			public const int view_sales_cash_in_out = 2131427508;
			
			// aapt resource value: 0x7f0900b5
			public const int view_sales_cash_out = 2131427509;
			
			// aapt resource value: 0x7f0900b6
			public const int view_sales_change_discount = 2131427510;
			
			// aapt resource value: 0x7f0900b7
			public const int view_sales_change_price = 2131427511;
			
			// aapt resource value: 0x7f0900b8
			public const int view_sales_change_quantity = 2131427512;
			
			// aapt resource value: 0x7f0900b9
			public const int view_sales_change_sale_discount = 2131427513;
			
			// aapt resource value: 0x7f0900ba
			public const int view_sales_kitchen_print = 2131427514;
			
			// aapt resource value: 0x7f0900bb
			public const int view_sales_notes = 2131427515;
			
			// aapt resource value: 0x7f0900bc
			public const int view_sales_options = 2131427516;
			
			// aapt resource value: 0x7f0900bd
			public const int view_sales_parked = 2131427517;
			
			// aapt resource value: 0x7f0900be
			public const int view_sales_payment_buttons = 2131427518;
			
			// aapt resource value: 0x7f0900bf
			public const int view_sales_payment_cashbuttons = 2131427519;
			
			// aapt resource value: 0x7f0900c0
			public const int view_sales_payment_give_change = 2131427520;
			
			// aapt resource value: 0x7f0900c1
			public const int view_sales_payment_item_split = 2131427521;
			
			// aapt resource value: 0x7f0900c2
			public const int view_sales_payment_paid = 2131427522;
			
			// aapt resource value: 0x7f0900c3
			public const int view_sales_payment_phone = 2131427523;
			
			// aapt resource value: 0x7f0900c4
			public const int view_sales_payment_received = 2131427524;
			
			// aapt resource value: 0x7f0900c5
			public const int view_sales_payment_split_message = 2131427525;
			
			// aapt resource value: 0x7f0900c6
			public const int view_sales_payment_tablet = 2131427526;
			
			// aapt resource value: 0x7f0900c7
			public const int view_sales_phone = 2131427527;
			
			// aapt resource value: 0x7f0900c8
			public const int view_sales_recall = 2131427528;
			
			// aapt resource value: 0x7f0900c9
			public const int view_sales_recall_customer = 2131427529;
			
			// aapt resource value: 0x7f0900ca
			public const int view_sales_recall_date = 2131427530;
			
			// aapt resource value: 0x7f0900cb
			public const int view_sales_recall_id = 2131427531;
			
			// aapt resource value: 0x7f0900cc
			public const int view_sales_recall_items = 2131427532;
			
			// aapt resource value: 0x7f0900cd
			public const int view_sales_recall_search = 2131427533;
			
			// aapt resource value: 0x7f0900ce
			public const int view_sales_recall_select = 2131427534;
			
			// aapt resource value: 0x7f0900cf
			public const int view_sales_recommendations = 2131427535;
			
			// aapt resource value: 0x7f0900d0
			public const int view_sales_refund = 2131427536;
			
			// aapt resource value: 0x7f0900d1
			public const int view_sales_refund_complete = 2131427537;
			
			// aapt resource value: 0x7f0900d2
			public const int view_sales_refund_payment = 2131427538;
			
			// aapt resource value: 0x7f0900d3
			public const int view_sales_tablet = 2131427539;
			
			// aapt resource value: 0x7f0900d4
			public const int view_self_checkout = 2131427540;
			
			// aapt resource value: 0x7f0900d5
			public const int view_self_checkout_complete = 2131427541;
			
			// aapt resource value: 0x7f0900d6
			public const int view_setup = 2131427542;
			
			// aapt resource value: 0x7f0900d7
			public const int view_signin = 2131427543;
			
			// aapt resource value: 0x7f0900d8
			public const int view_signin_quickcode = 2131427544;
			
			// aapt resource value: 0x7f0900d9
			public const int view_signin_username = 2131427545;
			
			// aapt resource value: 0x7f0900da
			public const int view_split_buttons = 2131427546;
			
			// aapt resource value: 0x7f0900db
			public const int view_sync_queue = 2131427547;
			
			// aapt resource value: 0x7f0900dc
			public const int view_table_item_transfer = 2131427548;
			
			// aapt resource value: 0x7f0900dd
			public const int view_tablerecall = 2131427549;
			
			// aapt resource value: 0x7f0900de
			public const int view_terminal = 2131427550;
			
			// aapt resource value: 0x7f0900df
			public const int view_web_browser = 2131427551;
			
			// aapt resource value: 0x7f0900e0
			public const int zxingscanneractivitylayout = 2131427552;
			
			// aapt resource value: 0x7f0900e1
			public const int zxingscannerfragmentlayout = 2131427553;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0c0000
			public const int crud_view = 2131558400;
			
			// aapt resource value: 0x7f0c0001
			public const int customer_info = 2131558401;
			
			// aapt resource value: 0x7f0c0002
			public const int generic_accept = 2131558402;
			
			// aapt resource value: 0x7f0c0003
			public const int popup_sales_hamburger = 2131558403;
			
			// aapt resource value: 0x7f0c0004
			public const int popup_signin_hamburger = 2131558404;
			
			// aapt resource value: 0x7f0c0005
			public const int sales_change_discount = 2131558405;
			
			// aapt resource value: 0x7f0c0006
			public const int sales_notes = 2131558406;
			
			// aapt resource value: 0x7f0c0007
			public const int sales_payment = 2131558407;
			
			// aapt resource value: 0x7f0c0008
			public const int sales_payment_item_split = 2131558408;
			
			// aapt resource value: 0x7f0c0009
			public const int sales_phone_hamburger_menu = 2131558409;
			
			// aapt resource value: 0x7f0c000a
			public const int sales_phone_toolbar_menu = 2131558410;
			
			// aapt resource value: 0x7f0c000b
			public const int sales_recall = 2131558411;
			
			// aapt resource value: 0x7f0c000c
			public const int sales_tablet_hamburger_menu = 2131558412;
			
			// aapt resource value: 0x7f0c000d
			public const int sales_tablet_toolbar_menu = 2131558413;
			
			// aapt resource value: 0x7f0c000e
			public const int setup_toolbar = 2131558414;
			
			// aapt resource value: 0x7f0c000f
			public const int signin_hamburger = 2131558415;
			
			// aapt resource value: 0x7f0c0010
			public const int signin_toolbar = 2131558416;
			
			// aapt resource value: 0x7f0c0011
			public const int table_overview = 2131558417;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Mipmap {
			
			// aapt resource value: 0x7f0d0000
			public const int ic_launcher = 2131623936;
			
			// aapt resource value: 0x7f0d0001
			public const int ic_launcher_background = 2131623937;
			
			// aapt resource value: 0x7f0d0002
			public const int ic_launcher_foreground = 2131623938;
			
			// aapt resource value: 0x7f0d0003
			public const int ic_launcher_monochrome = 2131623939;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class Plurals {
			
			// aapt resource value: 0x7f100000
			public const int mtrl_badge_content_description = 2131689472;
			
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f110000
			public const int abc_action_bar_home_description = 2131755008;
			
			// aapt resource value: 0x7f110001
			public const int abc_action_bar_up_description = 2131755009;
			
			// aapt resource value: 0x7f110002
			public const int abc_action_menu_overflow_description = 2131755010;
			
			// aapt resource value: 0x7f110003
			public const int abc_action_mode_done = 2131755011;
			
			// aapt resource value: 0x7f110004
			public const int abc_activity_chooser_view_see_all = 2131755012;
			
			// aapt resource value: 0x7f110005
			public const int abc_activitychooserview_choose_application = 2131755013;
			
			// aapt resource value: 0x7f110006
			public const int abc_capital_off = 2131755014;
			
			// aapt resource value: 0x7f110007
			public const int abc_capital_on = 2131755015;
			
			// aapt resource value: 0x7f110008
			public const int abc_menu_alt_shortcut_label = 2131755016;
			
			// aapt resource value: 0x7f110009
			public const int abc_menu_ctrl_shortcut_label = 2131755017;
			
			// aapt resource value: 0x7f11000a
			public const int abc_menu_delete_shortcut_label = 2131755018;
			
			// aapt resource value: 0x7f11000b
			public const int abc_menu_enter_shortcut_label = 2131755019;
			
			// aapt resource value: 0x7f11000c
			public const int abc_menu_function_shortcut_label = 2131755020;
			
			// aapt resource value: 0x7f11000d
			public const int abc_menu_meta_shortcut_label = 2131755021;
			
			// aapt resource value: 0x7f11000e
			public const int abc_menu_shift_shortcut_label = 2131755022;
			
			// aapt resource value: 0x7f11000f
			public const int abc_menu_space_shortcut_label = 2131755023;
			
			// aapt resource value: 0x7f110010
			public const int abc_menu_sym_shortcut_label = 2131755024;
			
			// aapt resource value: 0x7f110011
			public const int abc_prepend_shortcut_label = 2131755025;
			
			// aapt resource value: 0x7f110012
			public const int abc_search_hint = 2131755026;
			
			// aapt resource value: 0x7f110013
			public const int abc_searchview_description_clear = 2131755027;
			
			// aapt resource value: 0x7f110014
			public const int abc_searchview_description_query = 2131755028;
			
			// aapt resource value: 0x7f110015
			public const int abc_searchview_description_search = 2131755029;
			
			// aapt resource value: 0x7f110016
			public const int abc_searchview_description_submit = 2131755030;
			
			// aapt resource value: 0x7f110017
			public const int abc_searchview_description_voice = 2131755031;
			
			// aapt resource value: 0x7f110018
			public const int abc_shareactionprovider_share_with = 2131755032;
			
			// aapt resource value: 0x7f110019
			public const int abc_shareactionprovider_share_with_application = 2131755033;
			
			// aapt resource value: 0x7f11001a
			public const int abc_toolbar_collapse_description = 2131755034;
			
			// aapt resource value: 0x7f11001b
			public const int androidx_startup = 2131755035;
			
			// aapt resource value: 0x7f11001c
			public const int app_name = 2131755036;
			
			// aapt resource value: 0x7f11001d
			public const int appbar_scrolling_view_behavior = 2131755037;
			
			// aapt resource value: 0x7f11001e
			public const int bottom_sheet_behavior = 2131755038;
			
			// aapt resource value: 0x7f11001f
			public const int bottomsheet_action_collapse = 2131755039;
			
			// aapt resource value: 0x7f110020
			public const int bottomsheet_action_expand = 2131755040;
			
			// aapt resource value: 0x7f110021
			public const int bottomsheet_action_expand_halfway = 2131755041;
			
			// aapt resource value: 0x7f110022
			public const int bottomsheet_drag_handle_clicked = 2131755042;
			
			// aapt resource value: 0x7f110023
			public const int bottomsheet_drag_handle_content_description = 2131755043;
			
			// aapt resource value: 0x7f110024
			public const int call_notification_answer_action = 2131755044;
			
			// aapt resource value: 0x7f110025
			public const int call_notification_answer_video_action = 2131755045;
			
			// aapt resource value: 0x7f110026
			public const int call_notification_decline_action = 2131755046;
			
			// aapt resource value: 0x7f110027
			public const int call_notification_hang_up_action = 2131755047;
			
			// aapt resource value: 0x7f110028
			public const int call_notification_incoming_text = 2131755048;
			
			// aapt resource value: 0x7f110029
			public const int call_notification_ongoing_text = 2131755049;
			
			// aapt resource value: 0x7f11002a
			public const int call_notification_screening_text = 2131755050;
			
			// aapt resource value: 0x7f11002b
			public const int character_counter_content_description = 2131755051;
			
			// aapt resource value: 0x7f11002c
			public const int character_counter_overflowed_content_description = 2131755052;
			
			// aapt resource value: 0x7f11002d
			public const int character_counter_pattern = 2131755053;
			
			// aapt resource value: 0x7f11002e
			public const int clear_text_end_icon_content_description = 2131755054;
			
			// aapt resource value: 0x7f11002f
			public const int copy_toast_msg = 2131755055;
			
			// aapt resource value: 0x7f110030
			public const int empty = 2131755056;
			
			// aapt resource value: 0x7f110031
			public const int error_a11y_label = 2131755057;
			
			// aapt resource value: 0x7f110032
			public const int error_icon_content_description = 2131755058;
			
			// aapt resource value: 0x7f110033
			public const int exposed_dropdown_menu_content_description = 2131755059;
			
			// aapt resource value: 0x7f110034
			public const int fab_transformation_scrim_behavior = 2131755060;
			
			// aapt resource value: 0x7f110035
			public const int fab_transformation_sheet_behavior = 2131755061;
			
			// aapt resource value: 0x7f110036
			public const int fallback_menu_item_copy_link = 2131755062;
			
			// aapt resource value: 0x7f110037
			public const int fallback_menu_item_open_in_browser = 2131755063;
			
			// aapt resource value: 0x7f110038
			public const int fallback_menu_item_share_link = 2131755064;
			
			// aapt resource value: 0x7f110039
			public const int hide_bottom_view_on_scroll_behavior = 2131755065;
			
			// aapt resource value: 0x7f11003a
			public const int icon_content_description = 2131755066;
			
			// aapt resource value: 0x7f11003b
			public const int item_view_role_description = 2131755067;
			
			// aapt resource value: 0x7f11003c
			public const int m3_exceed_max_badge_text_suffix = 2131755068;
			
			// aapt resource value: 0x7f11003d
			public const int m3_ref_typeface_brand_medium = 2131755069;
			
			// aapt resource value: 0x7f11003e
			public const int m3_ref_typeface_brand_regular = 2131755070;
			
			// aapt resource value: 0x7f11003f
			public const int m3_ref_typeface_plain_medium = 2131755071;
			
			// aapt resource value: 0x7f110040
			public const int m3_ref_typeface_plain_regular = 2131755072;
			
			// aapt resource value: 0x7f110041
			public const int m3_sys_motion_easing_emphasized = 2131755073;
			
			// aapt resource value: 0x7f110042
			public const int m3_sys_motion_easing_emphasized_accelerate = 2131755074;
			
			// aapt resource value: 0x7f110043
			public const int m3_sys_motion_easing_emphasized_decelerate = 2131755075;
			
			// aapt resource value: 0x7f110044
			public const int m3_sys_motion_easing_emphasized_path_data = 2131755076;
			
			// aapt resource value: 0x7f110045
			public const int m3_sys_motion_easing_legacy = 2131755077;
			
			// aapt resource value: 0x7f110046
			public const int m3_sys_motion_easing_legacy_accelerate = 2131755078;
			
			// aapt resource value: 0x7f110047
			public const int m3_sys_motion_easing_legacy_decelerate = 2131755079;
			
			// aapt resource value: 0x7f110048
			public const int m3_sys_motion_easing_linear = 2131755080;
			
			// aapt resource value: 0x7f110049
			public const int m3_sys_motion_easing_standard = 2131755081;
			
			// aapt resource value: 0x7f11004a
			public const int m3_sys_motion_easing_standard_accelerate = 2131755082;
			
			// aapt resource value: 0x7f11004b
			public const int m3_sys_motion_easing_standard_decelerate = 2131755083;
			
			// aapt resource value: 0x7f11004c
			public const int material_clock_display_divider = 2131755084;
			
			// aapt resource value: 0x7f11004d
			public const int material_clock_toggle_content_description = 2131755085;
			
			// aapt resource value: 0x7f11004e
			public const int material_hour_24h_suffix = 2131755086;
			
			// aapt resource value: 0x7f11004f
			public const int material_hour_selection = 2131755087;
			
			// aapt resource value: 0x7f110050
			public const int material_hour_suffix = 2131755088;
			
			// aapt resource value: 0x7f110051
			public const int material_minute_selection = 2131755089;
			
			// aapt resource value: 0x7f110052
			public const int material_minute_suffix = 2131755090;
			
			// aapt resource value: 0x7f110053
			public const int material_motion_easing_accelerated = 2131755091;
			
			// aapt resource value: 0x7f110054
			public const int material_motion_easing_decelerated = 2131755092;
			
			// aapt resource value: 0x7f110055
			public const int material_motion_easing_emphasized = 2131755093;
			
			// aapt resource value: 0x7f110056
			public const int material_motion_easing_linear = 2131755094;
			
			// aapt resource value: 0x7f110057
			public const int material_motion_easing_standard = 2131755095;
			
			// aapt resource value: 0x7f110058
			public const int material_slider_range_end = 2131755096;
			
			// aapt resource value: 0x7f110059
			public const int material_slider_range_start = 2131755097;
			
			// aapt resource value: 0x7f11005a
			public const int material_slider_value = 2131755098;
			
			// aapt resource value: 0x7f11005b
			public const int material_timepicker_am = 2131755099;
			
			// aapt resource value: 0x7f11005c
			public const int material_timepicker_clock_mode_description = 2131755100;
			
			// aapt resource value: 0x7f11005d
			public const int material_timepicker_hour = 2131755101;
			
			// aapt resource value: 0x7f11005e
			public const int material_timepicker_minute = 2131755102;
			
			// aapt resource value: 0x7f11005f
			public const int material_timepicker_pm = 2131755103;
			
			// aapt resource value: 0x7f110060
			public const int material_timepicker_select_time = 2131755104;
			
			// aapt resource value: 0x7f110061
			public const int material_timepicker_text_input_mode_description = 2131755105;
			
			// aapt resource value: 0x7f110062
			public const int mtrl_badge_numberless_content_description = 2131755106;
			
			// aapt resource value: 0x7f110063
			public const int mtrl_checkbox_button_icon_path_checked = 2131755107;
			
			// aapt resource value: 0x7f110064
			public const int mtrl_checkbox_button_icon_path_group_name = 2131755108;
			
			// aapt resource value: 0x7f110065
			public const int mtrl_checkbox_button_icon_path_indeterminate = 2131755109;
			
			// aapt resource value: 0x7f110066
			public const int mtrl_checkbox_button_icon_path_name = 2131755110;
			
			// aapt resource value: 0x7f110067
			public const int mtrl_checkbox_button_path_checked = 2131755111;
			
			// aapt resource value: 0x7f110068
			public const int mtrl_checkbox_button_path_group_name = 2131755112;
			
			// aapt resource value: 0x7f110069
			public const int mtrl_checkbox_button_path_name = 2131755113;
			
			// aapt resource value: 0x7f11006a
			public const int mtrl_checkbox_button_path_unchecked = 2131755114;
			
			// aapt resource value: 0x7f11006b
			public const int mtrl_checkbox_state_description_checked = 2131755115;
			
			// aapt resource value: 0x7f11006c
			public const int mtrl_checkbox_state_description_indeterminate = 2131755116;
			
			// aapt resource value: 0x7f11006d
			public const int mtrl_checkbox_state_description_unchecked = 2131755117;
			
			// aapt resource value: 0x7f11006e
			public const int mtrl_chip_close_icon_content_description = 2131755118;
			
			// aapt resource value: 0x7f11006f
			public const int mtrl_exceed_max_badge_number_content_description = 2131755119;
			
			// aapt resource value: 0x7f110070
			public const int mtrl_exceed_max_badge_number_suffix = 2131755120;
			
			// aapt resource value: 0x7f110071
			public const int mtrl_picker_a11y_next_month = 2131755121;
			
			// aapt resource value: 0x7f110072
			public const int mtrl_picker_a11y_prev_month = 2131755122;
			
			// aapt resource value: 0x7f110073
			public const int mtrl_picker_announce_current_range_selection = 2131755123;
			
			// aapt resource value: 0x7f110074
			public const int mtrl_picker_announce_current_selection = 2131755124;
			
			// aapt resource value: 0x7f110075
			public const int mtrl_picker_announce_current_selection_none = 2131755125;
			
			// aapt resource value: 0x7f110076
			public const int mtrl_picker_cancel = 2131755126;
			
			// aapt resource value: 0x7f110077
			public const int mtrl_picker_confirm = 2131755127;
			
			// aapt resource value: 0x7f110078
			public const int mtrl_picker_date_header_selected = 2131755128;
			
			// aapt resource value: 0x7f110079
			public const int mtrl_picker_date_header_title = 2131755129;
			
			// aapt resource value: 0x7f11007a
			public const int mtrl_picker_date_header_unselected = 2131755130;
			
			// aapt resource value: 0x7f11007b
			public const int mtrl_picker_day_of_week_column_header = 2131755131;
			
			// aapt resource value: 0x7f11007c
			public const int mtrl_picker_end_date_description = 2131755132;
			
			// aapt resource value: 0x7f11007d
			public const int mtrl_picker_invalid_format = 2131755133;
			
			// aapt resource value: 0x7f11007e
			public const int mtrl_picker_invalid_format_example = 2131755134;
			
			// aapt resource value: 0x7f11007f
			public const int mtrl_picker_invalid_format_use = 2131755135;
			
			// aapt resource value: 0x7f110080
			public const int mtrl_picker_invalid_range = 2131755136;
			
			// aapt resource value: 0x7f110081
			public const int mtrl_picker_navigate_to_current_year_description = 2131755137;
			
			// aapt resource value: 0x7f110082
			public const int mtrl_picker_navigate_to_year_description = 2131755138;
			
			// aapt resource value: 0x7f110083
			public const int mtrl_picker_out_of_range = 2131755139;
			
			// aapt resource value: 0x7f110084
			public const int mtrl_picker_range_header_only_end_selected = 2131755140;
			
			// aapt resource value: 0x7f110085
			public const int mtrl_picker_range_header_only_start_selected = 2131755141;
			
			// aapt resource value: 0x7f110086
			public const int mtrl_picker_range_header_selected = 2131755142;
			
			// aapt resource value: 0x7f110087
			public const int mtrl_picker_range_header_title = 2131755143;
			
			// aapt resource value: 0x7f110088
			public const int mtrl_picker_range_header_unselected = 2131755144;
			
			// aapt resource value: 0x7f110089
			public const int mtrl_picker_save = 2131755145;
			
			// aapt resource value: 0x7f11008a
			public const int mtrl_picker_start_date_description = 2131755146;
			
			// aapt resource value: 0x7f11008b
			public const int mtrl_picker_text_input_date_hint = 2131755147;
			
			// aapt resource value: 0x7f11008c
			public const int mtrl_picker_text_input_date_range_end_hint = 2131755148;
			
			// aapt resource value: 0x7f11008d
			public const int mtrl_picker_text_input_date_range_start_hint = 2131755149;
			
			// aapt resource value: 0x7f11008e
			public const int mtrl_picker_text_input_day_abbr = 2131755150;
			
			// aapt resource value: 0x7f11008f
			public const int mtrl_picker_text_input_month_abbr = 2131755151;
			
			// aapt resource value: 0x7f110090
			public const int mtrl_picker_text_input_year_abbr = 2131755152;
			
			// aapt resource value: 0x7f110091
			public const int mtrl_picker_today_description = 2131755153;
			
			// aapt resource value: 0x7f110092
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131755154;
			
			// aapt resource value: 0x7f110093
			public const int mtrl_picker_toggle_to_day_selection = 2131755155;
			
			// aapt resource value: 0x7f110094
			public const int mtrl_picker_toggle_to_text_input_mode = 2131755156;
			
			// aapt resource value: 0x7f110095
			public const int mtrl_picker_toggle_to_year_selection = 2131755157;
			
			// aapt resource value: 0x7f110096
			public const int mtrl_switch_thumb_group_name = 2131755158;
			
			// aapt resource value: 0x7f110097
			public const int mtrl_switch_thumb_path_checked = 2131755159;
			
			// aapt resource value: 0x7f110098
			public const int mtrl_switch_thumb_path_morphing = 2131755160;
			
			// aapt resource value: 0x7f110099
			public const int mtrl_switch_thumb_path_name = 2131755161;
			
			// aapt resource value: 0x7f11009a
			public const int mtrl_switch_thumb_path_pressed = 2131755162;
			
			// aapt resource value: 0x7f11009b
			public const int mtrl_switch_thumb_path_unchecked = 2131755163;
			
			// aapt resource value: 0x7f11009c
			public const int mtrl_switch_track_decoration_path = 2131755164;
			
			// aapt resource value: 0x7f11009d
			public const int mtrl_switch_track_path = 2131755165;
			
			// aapt resource value: 0x7f11009e
			public const int mtrl_timepicker_cancel = 2131755166;
			
			// aapt resource value: 0x7f11009f
			public const int mtrl_timepicker_confirm = 2131755167;
			
			// aapt resource value: 0x7f1100a0
			public const int password_toggle_content_description = 2131755168;
			
			// aapt resource value: 0x7f1100a1
			public const int path_password_eye = 2131755169;
			
			// aapt resource value: 0x7f1100a2
			public const int path_password_eye_mask_strike_through = 2131755170;
			
			// aapt resource value: 0x7f1100a3
			public const int path_password_eye_mask_visible = 2131755171;
			
			// aapt resource value: 0x7f1100a4
			public const int path_password_strike_through = 2131755172;
			
			// aapt resource value: 0x7f1100a6
			public const int searchbar_scrolling_view_behavior = 2131755174;
			
			// aapt resource value: 0x7f1100a5
			public const int search_menu_title = 2131755173;
			
			// aapt resource value: 0x7f1100a7
			public const int searchview_clear_text_content_description = 2131755175;
			
			// aapt resource value: 0x7f1100a8
			public const int searchview_navigation_content_description = 2131755176;
			
			// aapt resource value: 0x7f1100a9
			public const int side_sheet_accessibility_pane_title = 2131755177;
			
			// aapt resource value: 0x7f1100aa
			public const int side_sheet_behavior = 2131755178;
			
			// aapt resource value: 0x7f1100ab
			public const int status_bar_notification_info_overflow = 2131755179;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
