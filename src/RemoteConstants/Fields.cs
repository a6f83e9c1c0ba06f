/*
 * Holds string constants whose values are key names, grouped under section banner comments; the
 * class has no logic, so it only fixes the exact spellings that other code uses. Every member is
 * const, so the compiler copies each value into the code that uses it, and a changed value takes
 * effect only in assemblies rebuilt afterwards. Most values are lowercase dotted paths led by a
 * section prefix such as ads., timermodes. or rateus., while the match-manager and catalog keys
 * are flat PascalCase names. Several values do not repeat the constant's name word for word, so
 * search stored data by the value, not the name.
 */
namespace RemoteConstants
{
	public static class Fields
	{
		// =================== ARUBA RELATED FIELDS ===================
		public const string RC_FIELD_ARUBA_VERSIONS_ENABLED = "aruba.VersionsEnabled";
		public const string RC_FIELD_ARUBA_USE_CONSTANTS = "aruba.UseConstants";
		public const string RC_FIELD_ARUBA_DELAY_ON_ERROR = "aruba.DelayOnError";

		public const string RC_FIELD_ARUBA_DESTINATION_ID = "aruba.DestinationID";

		/// <summary>
		/// Neither this timeout nor the other timeout, delay or period keys carry a unit or type
		/// here; whatever the reading code assumes is the rule, so check it before changing a
		/// stored value.
		/// </summary>
		public const string RC_FIELD_ARUBA_RC_UPDATE_TIMEOUT = "aruba.RCUpdateTimeout";

		/// <summary>
		/// The value ends in SessionExpireTimeout, not SessionExpiration, so that is the string to
		/// look for.
		/// </summary>
		public const string RC_FIELD_ARUBA_SESSION_EXPIRATION = "aruba.SessionExpireTimeout";

		/// <summary>
		/// Despite the ARUBA_ prefix on the name, this value and the next sit under ad.choices with
		/// no aruba. segment, while the interstitial key below keeps aruba. and adds a capitalised
		/// Ads segment.
		/// </summary>
		public const string RC_FIELD_ARUBA_AD_CHOICES_ON = "ad.choices.on";
		public const string RC_FIELD_ARUBA_AD_CHOICES_INTERVALS = "ad.choices.intervals";
		public const string RC_FIELD_ARUBA_AD_CHOICES_INTERSTITIAL = "aruba.Ads.Interstitial";

		// =================== ADS ===================
		public const string RC_FIELD_ADS_ENABLED = "ads.AdsEnabled";
		/// <summary>
		/// Separate from aruba.DelayOnError above: this value is ads.AdDelayOnServerErrorTime, so
		/// the two delays are stored and changed independently.
		/// </summary>
		public const string RC_FIELD_ADS_DELAYONERROR = "ads.AdDelayOnServerErrorTime";
		public const string RC_FIELD_ADS_EXTENDEDLOGGING = "ads.ExtendedLogging";

		// =================== BANNER ===================
		public const string RC_FIELD_BANNER_AD_CYCLE_TIME = "ads.banner.AdCycleTime";
		/// <summary>
		/// Portrait and landscape unit IDs are separate keys, as in the FacebookNative pair below,
		/// and nothing in this class fills a missing orientation from the other.
		/// </summary>
		public const string RC_FIELD_BANNER_PORTRAIT_UNIT_ID = "ads.banner.PortraitUnitID";
		public const string RC_FIELD_BANNER_LANDSCAPE_UNIT_ID = "ads.banner.LandscapeUnitID";

		/// <summary>
		/// The positions do not form a full grid: mainMenu and dictionary have both orientations
		/// but gameBoard only portrait, so no constant exists for a landscape game-board position.
		/// </summary>
		public const string RC_FIELD_BANNER_LANDSCAPE_MAIN_MENU_POSITION = "ads.banner.position.mainMenuLandscape";
		public const string RC_FIELD_BANNER_PORTRAIT_MAIN_MENU_POSITION = "ads.banner.position.mainMenuPortrait";
		public const string RC_FIELD_BANNER_PORTRAIT_GAME_BOARD_POSITION = "ads.banner.position.gameBoardPortrait";
		public const string RC_FIELD_BANNER_LANDSCAPE_DICTIONARY_POSITION = "ads.banner.position.dictionaryLandscape";
		public const string RC_FIELD_BANNER_PORTRAIT_DICTIONARY_POSITION = "ads.banner.position.dictionaryPortrait";

		// =================== INTERSTITIAL ===================
		public const string RC_FIELD_INTERSTITIAL_SECONDS_BEFORE_SKIP = "ads.interstitial.SecondsBeforeSkipAllowed";

		/// <summary>
		/// The value keeps the underscore in IMA_Tag, unlike IMAEnabled two lines down, so copy the
		/// spelling exactly.
		/// </summary>
		public const string RC_FIELD_INTERSTITIAL_IMA_TAG = "ads.interstitial.IMA_Tag";
		public const string RC_FIELD_INTERSTITIAL_GOOGLE_ADS_UNIT_ID = "ads.interstitial.UnitID";
		public const string RC_FIELD_INTERSTITIAL_IMA_ENABLED = "ads.interstitial.IMAEnabled";

		public const string RC_FIELD_INTERSTITIAL_LOADING_SCREEN_WATCHDOG_TIME = "ads.interstitial.LoadingScreenWatchDogTime";

		// Interstitial ad settings for normal play
		public const string RC_FIELD_INTERSTITIAL_NORMAL_CELLULAR_IMA_ENABLED = "ads.interstitial.normal.IMAOverCellular";
		/// <summary>
		/// The normal, speedplay and multiai groups use the same six suffixes and differ only in
		/// the mode segment, for example ads.interstitial.normal.TurnsPerAd against
		/// ads.interstitial.multiai.TurnsPerAd; a setting added to one mode needs its own key in
		/// each other mode that should offer it.
		/// </summary>
		public const string RC_FIELD_INTERSTITIAL_NORMAL_CELLULAR_GOOGLE_ADS_ENABLED = "ads.interstitial.normal.StandardOverCellular";
		public const string RC_FIELD_INTERSTITIAL_NORMAL_TURNS_PER_AD = "ads.interstitial.normal.TurnsPerAd";
		/// <summary>
		/// Each TurnsPerAd and StandardToIMARatio key has a Cellular twin that is a separate key,
		/// so changing one leaves the other as it was.
		/// </summary>
		public const string RC_FIELD_INTERSTITIAL_NORMAL_CELLULAR_TURNS_PER_AD = "ads.interstitial.normal.TurnsPerAdCellular";
		public const string RC_FIELD_INTERSTITIAL_NORMAL_STANDARD_TO_IMA_RATIO = "ads.interstitial.normal.StandardToIMARatio";
		public const string RC_FIELD_INTERSTITIAL_NORMAL_CELLULAR_STANDARD_TO_IMA_RATIO = "ads.interstitial.normal.StandardToIMARatioCellular";

		// Interstitial ad settings for speed play
		public const string RC_FIELD_INTERSTITIAL_SPEEDPLAY_CELLULAR_IMA_ENABLED = "ads.interstitial.speedplay.IMAOverCellular";
		public const string RC_FIELD_INTERSTITIAL_SPEEDPLAY_CELLULAR_GOOGLE_ADS_ENABLED = "ads.interstitial.speedplay.StandardOverCellular";
		public const string RC_FIELD_INTERSTITIAL_SPEEDPLAY_TURNS_PER_AD = "ads.interstitial.speedplay.TurnsPerAd";
		public const string RC_FIELD_INTERSTITIAL_SPEEDPLAY_CELLULAR_TURNS_PER_AD = "ads.interstitial.speedplay.TurnsPerAdCellular";
		public const string RC_FIELD_INTERSTITIAL_SPEEDPLAY_STANDARD_TO_IMA_RATIO = "ads.interstitial.speedplay.StandardToIMARatio";
		public const string RC_FIELD_INTERSTITIAL_SPEEDPLAY_CELLULAR_STANDARD_TO_IMA_RATIO = "ads.interstitial.speedplay.StandardToIMARatioCellular";

		// Interstitial ad settings for multi-AI play
		public const string RC_FIELD_INTERSTITIAL_MULTIAI_CELLULAR_IMA_ENABLED = "ads.interstitial.multiai.IMAOverCellular";
		public const string RC_FIELD_INTERSTITIAL_MULTIAI_CELLULAR_GOOGLE_ADS_ENABLED = "ads.interstitial.multiai.StandardOverCellular";
		public const string RC_FIELD_INTERSTITIAL_MULTIAI_TURNS_PER_AD = "ads.interstitial.multiai.TurnsPerAd";
		public const string RC_FIELD_INTERSTITIAL_MULTIAI_CELLULAR_TURNS_PER_AD = "ads.interstitial.multiai.TurnsPerAdCellular";
		public const string RC_FIELD_INTERSTITIAL_MULTIAI_STANDARD_TO_IMA_RATIO = "ads.interstitial.multiai.StandardToIMARatio";
		public const string RC_FIELD_INTERSTITIAL_MULTIAI_CELLULAR_STANDARD_TO_IMA_RATIO = "ads.interstitial.multiai.StandardToIMARatioCellular";

		// =================== SUNSET ===================
		public const string RC_FIELD_SUNSET_MESSAGE_ON = "sunset2.enabled";
		/// <summary>
		/// The sunset keys use the sunset2. prefix, and this value is also the start of the
		/// locstrings value below, so a lookup by prefix rather than by exact key would match both.
		/// </summary>
		public const string RC_FIELD_SUNSET_DATE = "sunset2.date";
		public const string RC_FIELD_SUNSET_DATE_LOCSTRINGS = "sunset2.date.locstrings";

		// =================== NATIVE AD ===================
		public const string RC_FIELD_FACEBOOKNATIVE_ENABLED = "ads.FacebookNative.Enabled";
		public const string RC_FIELD_FACEBOOKNATIVE_AD_CYCLE_TIME = "ads.FacebookNative.AdCycleTime";
		public const string RC_FIELD_FACEBOOKNATIVE_PORTRAIT_UNIT_ID = "ads.FacebookNative.PortraitUnitID";
		public const string RC_FIELD_FACEBOOKNATIVE_LANDSCAPE_UNIT_ID = "ads.FacebookNative.LandscapeUnitID";

		// =================== OLD MATCHMANAGER ===================
		// matchmanager
		public const string RC_FIELD_FORCE_UPDATE = "ForceUpdate";
		// refresh mode for selected matches in Normal Play
		public const string RC_FIELD_REFRESH_PLAY = "RefreshPlay";
		// refresh mode for Play (poll server when in main menu while it's my move in selected match)
		public const string RC_FIELD_REFRESH_PLAY_ON_MY_MOVE = "RefreshPlayOnMyTurn";
		/// <summary>
		/// In this section the names and values do not line up word for word:
		/// REFRESH_PLAY_ON_MY_MOVE reads RefreshPlayOnMyTurn and MATCH_RECENT_PAGE_SIZE reads
		/// GetMatchRecentPageSize.
		/// </summary>
		public const string RC_FIELD_REFRESH_TURNS_MATCHES = "RefreshTurnsTimeout";
		public const string RC_FIELD_REFRESH_RECENT_MATCHES = "RefreshRecentMatchesTimeout";
		// page size when refreshing my turns matches
		public const string RC_FIELD_GET_MATCH_MY_TURN_PAGE_SIZE = "GetMatchMyTurnPageSize";
		// page size when refreshing recent matches spot
		public const string RC_FIELD_MATCH_RECENT_PAGE_SIZE = "GetMatchRecentPageSize";
		// page size when getting friends list
		public const string RC_FIELD_GET_USER_LIST_PAGE_SIZE = "GetUserListPageSize";
		// page size when refreshing my games
		public const string RC_FIELD_GET_MATCH_COMPLETED_PAGE_SIZE = "GetMatchCompletedPageSize";
		// refresh mode for chat windows
		public const string RC_FIELD_REFRESH_CHAT = "RefreshChat";

		// =================== TIMER MODES ===================
		// == speed scrabble timer fast mode
		public const string RC_FIELD_TIMER_MODE_FAST_TIME = "timermodes.fast.value";
		public const string RC_FIELD_TIMER_MODE_FAST_ENABLED = "timermodes.fast.enabled";
		/// <summary>
		/// The value spells the segment halid in lowercase although the name says HAL_ID; the
		/// faster and fastest modes below repeat the same value, enabled, halid layout.
		/// </summary>
		public const string RC_FIELD_TIMER_MODE_FAST_HAL_ID = "timermodes.fast.halid";
		// == speed scrabble timer faster mode
		public const string RC_FIELD_TIMER_MODE_FASTER_TIME = "timermodes.faster.value";
		public const string RC_FIELD_TIMER_MODE_FASTER_ENABLED = "timermodes.faster.enabled";
		public const string RC_FIELD_TIMER_MODE_FASTER_HAL_ID = "timermodes.faster.halid";
		// == speed scrabble timer fastest mode
		public const string RC_FIELD_TIMER_MODE_FASTEST_TIME = "timermodes.fastest.value";
		public const string RC_FIELD_TIMER_MODE_FASTEST_ENABLED = "timermodes.fastest.enabled";
		public const string RC_FIELD_TIMER_MODE_FASTEST_HAL_ID = "timermodes.fastest.halid";

		// =================== EVENTS ===================
		// == how long in days the event will be played
		public const string RC_FIELD_EVENT_ROLLING_EVENT_DURATION = "events.rollingDuration";

		// =================== UPDATE INTERSTITIAL ===================
		// the app version (format: major.minor.bug.build) required for the user to be able to play his turns
		public const string RC_FIELD_FORCED_UPDATE_VERSION = "update.forcedVersion";

		// =================== RATE TWO POINT ZERO ===================
		public const string RC_FIELD_RATE_APP_FEATURE_ON = "rateus.5.1.on";
		/// <summary>
		/// This switch is separate from rateus.filtering.on.ios.rate.api below, which in turn is
		/// separate from plain rateus.filtering.on.
		/// </summary>
		public const string RC_FIELD_RATE_APP_USE_IOS_API = "rateus.use.ios.api";

		/// <summary>
		/// Each placement has its own on key under rateus., apart from the rateus.5.1.on key above.
		/// </summary>
		public const string RC_FIELD_RATE_APP_NO_TURNS_TO_PLAY_PLACEMENT_ON = "rateus.noturnstoplay.on";
		public const string RC_FIELD_RATE_APP_SHARING_PLACEMENT_ON = "rateus.sharing.on";
		public const string RC_FIELD_RATE_APP_END_OF_GAME_PLACEMENT_ON = "rateus.endofgame.on";
		public const string RC_FIELD_RATE_APP_BINGO_PLACEMENT_ON = "rateus.bingo.on";
		public const string RC_FIELD_RATE_APP_FILTERING_ON = "rateus.filtering.on";
		public const string RC_FIELD_RATE_APP_FILTERING_ON_IOS_RATE_API = "rateus.filtering.on.ios.rate.api";

		public const string RC_FIELD_RATE_APP_INTERVALS_PLACEMENT_ON = "rateus.intervals.on";
		/// <summary>
		/// Paired with the intervals.on key above; this class gives no format for the values, so
		/// the reading code decides how they are split or parsed.
		/// </summary>
		public const string RC_FIELD_RATE_APP_INTERVALS_VALUES = "rateus.intervals.values";

		// once per x minutes limiting
		public const string RC_FIELD_RATE_APP_FEATURE_COOLDOWN_TIME_MINUTES = "rateus.onceperminutes";

		public const string RC_FIELD_RATE_APP_CONTACTSUPPORT_ON = "rateus.contactsupport.on";

		// =================== CATALOG ===================
		// this is the catalog version the app uses for the UI
		public const string RC_FIELD_CATALOG_VERSION = "CatalogVersion";
		/// <summary>
		/// Like CatalogVersion, this is a flat key with no section prefix.
		/// </summary>
		public const string RC_FIELD_WORLDS_VERSION = "WorldsVersion";

		// =================== DICTIONARY UPDATES ===================
		// the version of dictionaries that is in the game
		public const string RC_FIELD_DICTIONARIES_VERSION = "dictionary.version";

		/// <summary>
		/// The key below is a separate switch whose value only adds an .il2cpp suffix, so setting
		/// one leaves the other as it was.
		/// </summary>
		public const string RC_FIELD_DICTIONARIES_UPDATED_FEATURE_ENABLED = "dictionary.updates.enabled";
		public const string RC_FIELD_DICTIONARIES_UPDATED_FEATURE_ENABLED_IL2CPP = "dictionary.updates.enabled.il2cpp";

		/// <summary>
		/// Per-language keys extend the general dictionary.version key with a language segment and
		/// use short codes such as en.csw and en.mw rather than the words in the constant names.
		/// </summary>
		public const string RC_FIELD_DICTIONARY_VERSION_EN_COLLINS = "dictionary.version.en.csw";
		public const string RC_FIELD_DICTIONARY_VERSION_EN_MERRIAM_WEBSTER = "dictionary.version.en.mw";
		public const string RC_FIELD_DICTIONARY_VERSION_EN_TWL = "dictionary.version.en.twl";
		public const string RC_FIELD_DICTIONARY_VERSION_DE = "dictionary.version.de";
		public const string RC_FIELD_DICTIONARY_VERSION_FR = "dictionary.version.fr";
		public const string RC_FIELD_DICTIONARY_VERSION_IT = "dictionary.version.it";
		public const string RC_FIELD_DICTIONARY_VERSION_PT = "dictionary.version.pt";
		public const string RC_FIELD_DICTIONARY_VERSION_SP = "dictionary.version.sp";

		// =================== UPDATE INTERSTITIAL ===================

		public const string RC_FIELD_UPDATE_INTERSTITIAL_SHOW = "update.interstitial.show";
		public const string RC_FIELD_UPDATE_INTERSTITIAL_IMAGE_URL = "update.interstitial.imageURL";
		public const string RC_FIELD_UPDATE_INTERSTITIAL_UPDATE_LINK = "update.interstitial.updatelink";

		// to close update interstitial
		public const string RC_FIELD_UPDATE_INTERSTITIAL_CLOSABLE = "update.interstitial.closable";

		// how long interstitial is visible until it disappears and releases users to play
		public const string RC_FIELD_UPDATE_INTERSTITIAL_PERIOD = "update.interstitial.period";

		// minimal version not to show interstitial
		public const string RC_FIELD_UPDATE_MINIMAL_VERSION_NOT_TO_SHOW_INTERSTITIAL = "update.version";

		// =================== LOCAL NOTIFICATIONS ===================
		public const string RC_FIELD_LOCAL_NOTES_ON = "notifications.local.enabled";
		/// <summary>
		/// Paired with the enabled key above; the periods value has no format defined here.
		/// </summary>
		public const string RC_FIELD_LOCAL_NOTES_PERIODS = "notifications.local.periods";

		// =================== PURCHASES ===================
		public const string RC_FIELD_PURCHASES_ENABLED = "mtx.purchases.enabled";

		// =================== NO ADS ===================
		// enable the no ads feature
		public const string RC_FIELD_NO_ADS_FOR_COINS = "noadsforcoins.newgame.on";
		// what price should be charged for "no ads" feature
		public const string RC_FIELD_NO_ADS_FOR_COINS_PRICE = "noadsforcoins.newgame.price";


		// =================== TESLA ===================
		public const string RC_FIELD_TESLA_LINK_ENABLED = "tesla.enabled";
		public const string RC_FIELD_TESLA_LINK = "tesla.link";
		public const string RC_FIELD_TESLA_TPGID = "tesla.tpgid";
		public const string RC_FIELD_TESLA_TPKEY = "tesla.tpkey";

		// =================== HELP ===================
		// Link to the help center
		public const string RC_FIELD_HELP_LINK = "help.link";

		// =================== PUSH NOTES ===================
		// Show push notes in game
		public const string RC_FIELD_SHOW_PN_IN_GAME = "pushnotes.inactivegame.on";

		// =================== BEST WORD ===================
		public const string RC_FIELD_BESTWORD_ENABLED = "nsd2016.bestword.on";
		/// <summary>
		/// Both best-word keys share the nsd2016.bestword. path, and the refresh timeout carries no
		/// unit here.
		/// </summary>
		public const string RC_FIELD_BESTWORD_REFRESHTIMEOUT = "nsd2016.bestword.refreshtimeout";

		// Events array
		public const string RC_FIELD_SCRABBLE_EVENTS_ARRAY = "events";

		// Schedule refresh delay in seconds
		public const string RC_FIELD_NIMBLEMGR_REFRESH_DELAY = "nimble.manager.refreshdelay";
	}
}
