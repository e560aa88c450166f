// Stand-ins for the SDK types that the first commit's SDK interfaces name (Google Play Games,
// Google Play services, Google Mobile Ads): declared only, as nothing here calls them.
using System;

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { Success = 0 }

    public enum ResponseStatus { Success = 1 }

    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface ISavedGameMetadata { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }

    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public sealed class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }

    public class PendingResult<R> { }

    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats { }

    public class Stats_LoadPlayerStatsResultObject { }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdSize { }

    public enum AdPosition { Top = 0, Bottom = 1 }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
