#pragma warning disable 1591

namespace Shared.Android
{
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public partial class Attribute
		{
			public const int textColorPrimary = 2130903040;
		}

		public partial class Color
		{
			public const int flame = 2131034112;
			public const int text_dark = 2131034113;
			public const int text_light = 2131034114;
		}

		public partial class Id
		{
			public const int bottom_tabs = 2131230720;
			public const int bottom_tabs_guideline = 2131230721;
			public const int hub_view_pager = 2131230722;
			public const int item_details = 2131230723;
			public const int item_switch = 2131230724;
			public const int item_title = 2131230725;
			public const int list = 2131230726;
			public const int mainLayout = 2131230727;
			public const int more_actions = 2131230728;
			public const int root_element = 2131230729;
			public const int search_button = 2131230730;
			public const int tab_layout = 2131230731;
			public const int web_title = 2131230732;
			public const int web_url = 2131230733;
			public const int web_view = 2131230734;
			public const int whatsnew = 2131230735;
		}

		public partial class Layout
		{
			public const int activity_chrome = 2131361792;
			public const int fragment_hub = 2131361793;
			public const int fragment_list = 2131361794;
			public const int fragment_web_content = 2131361795;
			public const int list_item = 2131361796;
		}

		public partial class Menu
		{
			public const int more_actions = 2131427328;
		}

		public partial class String
		{
			public const int app_name = 2131558400;
			public const int retry = 2131558401;
			public const int whats_new = 2131558402;
		}

		public partial class Style
		{
			public const int PopupMenuTheme = 2131623936;
			public const int Theme_AppCompat_Translucent = 2131623937;
			public const int Theme_Dark = 2131623938;
			public const int Theme_Light = 2131623939;
		}
	}
}
