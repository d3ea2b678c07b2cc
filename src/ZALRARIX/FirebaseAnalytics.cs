/*
 * Holds analytics event names and parameter keys as string constants, split into two nested static
 * classes so call sites read FirebaseAnalytics.Event.X for an event and FirebaseAnalytics.Param.Y
 * for a key attached to it. The outer class has no members of its own. Each value is its
 * constant's name in lower case, for example PURCHASE is "purchase" and ITEM_LIST_ID is
 * "item_list_id". New entries should keep that pattern so names and values stay predictable.
 */
namespace ZALRARIX
{
	public class FirebaseAnalytics
	{
		/// <summary>
		/// Event names. Because these are const, each string is copied into calling code at compile
		/// time, so callers in other assemblies keep an old value until they are rebuilt.
		/// </summary>
		public static class Event
		{
			public const string AD_IMPRESSION = "ad_impression";

			public const string ADD_PAYMENT_INFO = "add_payment_info";

			public const string ADD_TO_CART = "add_to_cart";

			public const string ADD_TO_WISHLIST = "add_to_wishlist";

			public const string APP_OPEN = "app_open";

			public const string BEGIN_CHECKOUT = "begin_checkout";

			public const string CAMPAIGN_DETAILS = "campaign_details";

			public const string GENERATE_LEAD = "generate_lead";

			public const string JOIN_GROUP = "join_group";

			public const string LEVEL_END = "level_end";

			public const string LEVEL_START = "level_start";

			public const string LEVEL_UP = "level_up";

			public const string LOGIN = "login";

			public const string POST_SCORE = "post_score";

			public const string SEARCH = "search";

			public const string SELECT_CONTENT = "select_content";

			public const string SHARE = "share";

			public const string SIGN_UP = "sign_up";

			public const string SPEND_VIRTUAL_CURRENCY = "spend_virtual_currency";

			public const string TUTORIAL_BEGIN = "tutorial_begin";

			public const string TUTORIAL_COMPLETE = "tutorial_complete";

			public const string UNLOCK_ACHIEVEMENT = "unlock_achievement";

			public const string VIEW_ITEM = "view_item";

			public const string VIEW_ITEM_LIST = "view_item_list";

			public const string VIEW_SEARCH_RESULTS = "view_search_results";

			/// <summary>
			/// Entries from here on are not in alphabetical order; nothing depends on the order,
			/// since each constant is reached by name.
			/// </summary>
			public const string EARN_VIRTUAL_CURRENCY = "earn_virtual_currency";

			public const string SCREEN_VIEW = "screen_view";

			public const string REMOVE_FROM_CART = "remove_from_cart";

			public const string ADD_SHIPPING_INFO = "add_shipping_info";

			public const string PURCHASE = "purchase";

			public const string REFUND = "refund";

			public const string SELECT_ITEM = "select_item";

			public const string SELECT_PROMOTION = "select_promotion";

			public const string VIEW_CART = "view_cart";

			public const string VIEW_PROMOTION = "view_promotion";
		}

		/// <summary>
		/// Parameter keys. Both classes hold plain strings, so nothing at compile time stops an
		/// Event value from being passed where a Param key is expected.
		/// </summary>
		public static class Param
		{
			public const string ACHIEVEMENT_ID = "achievement_id";

			public const string AD_FORMAT = "ad_format";

			public const string AD_PLATFORM = "ad_platform";

			public const string AD_SOURCE = "ad_source";

			public const string AD_UNIT_NAME = "ad_unit_name";

			public const string CHARACTER = "character";

			/// <summary>
			/// Sits among unrelated keys; as with Event, member order in this class has no effect.
			/// </summary>
			public const string TRAVEL_CLASS = "travel_class";

			public const string CONTENT_TYPE = "content_type";

			public const string CURRENCY = "currency";

			public const string COUPON = "coupon";

			public const string START_DATE = "start_date";

			public const string END_DATE = "end_date";

			public const string EXTEND_SESSION = "extend_session";

			public const string FLIGHT_NUMBER = "flight_number";

			public const string GROUP_ID = "group_id";

			/// <summary>
			/// The first category level has no number suffix and deeper levels run ITEM_CATEGORY2
			/// to ITEM_CATEGORY5, so there is no "item_category1" key.
			/// </summary>
			public const string ITEM_CATEGORY = "item_category";

			public const string ITEM_ID = "item_id";

			public const string ITEM_NAME = "item_name";

			public const string LOCATION = "location";

			public const string LEVEL = "level";

			public const string LEVEL_NAME = "level_name";

			public const string METHOD = "method";

			public const string NUMBER_OF_NIGHTS = "number_of_nights";

			public const string NUMBER_OF_PASSENGERS = "number_of_passengers";

			public const string NUMBER_OF_ROOMS = "number_of_rooms";

			public const string DESTINATION = "destination";

			public const string ORIGIN = "origin";

			public const string PRICE = "price";

			public const string QUANTITY = "quantity";

			public const string SCORE = "score";

			public const string SHIPPING = "shipping";

			public const string TRANSACTION_ID = "transaction_id";

			public const string SEARCH_TERM = "search_term";

			public const string SUCCESS = "success";

			public const string TAX = "tax";

			public const string VALUE = "value";

			public const string VIRTUAL_CURRENCY_NAME = "virtual_currency_name";

			public const string CAMPAIGN = "campaign";

			public const string SOURCE = "source";

			public const string MEDIUM = "medium";

			public const string TERM = "term";

			public const string CONTENT = "content";

			public const string ACLID = "aclid";

			public const string CP1 = "cp1";

			public const string ITEM_BRAND = "item_brand";

			public const string ITEM_VARIANT = "item_variant";

			public const string CREATIVE_NAME = "creative_name";

			public const string CREATIVE_SLOT = "creative_slot";

			public const string AFFILIATION = "affiliation";

			public const string INDEX = "index";

			public const string DISCOUNT = "discount";

			public const string ITEM_CATEGORY2 = "item_category2";

			public const string ITEM_CATEGORY3 = "item_category3";

			public const string ITEM_CATEGORY4 = "item_category4";

			public const string ITEM_CATEGORY5 = "item_category5";

			public const string ITEM_LIST_ID = "item_list_id";

			public const string ITEM_LIST_NAME = "item_list_name";

			public const string ITEMS = "items";

			public const string LOCATION_ID = "location_id";

			public const string PAYMENT_TYPE = "payment_type";

			public const string PROMOTION_ID = "promotion_id";

			public const string PROMOTION_NAME = "promotion_name";

			public const string SCREEN_CLASS = "screen_class";

			/// <summary>
			/// SCREEN_CLASS and SCREEN_NAME are distinct keys, "screen_class" and "screen_name",
			/// related to Event.SCREEN_VIEW only by name; nothing here links them.
			/// </summary>
			public const string SCREEN_NAME = "screen_name";

			public const string SHIPPING_TIER = "shipping_tier";
		}
	}
}
