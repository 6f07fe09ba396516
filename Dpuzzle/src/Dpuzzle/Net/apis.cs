#pragma warning disable 0108
using UnityEngine;
using BestHTTP;

namespace Dpuzzle.Net {
    /// <summary>
    /// Every constructor in this file has the same shape: base() runs first, then all six settings
    /// are assigned, which overwrites whatever the base constructor gave them. A class that leaves
    /// one of the six out falls back to the base constructor's value for that setting.
    /// </summary>
    public class CollectionRoomTopApi : Brarovik.Net.Api<CollectionRoomTopRequest, CollectionRoomTopResponse, Error>
    {
        /// <summary>
        /// The assignments below are the only place the endpoint is described. Method, path,
        /// request type and flags all come from this constructor.
        /// </summary>
        public CollectionRoomTopApi() : base()
        {
            // Every class in this file sets Method to either HTTPMethods.Get or HTTPMethods.Post,
            // the BestHTTP enum imported above. No other verb appears, so a new endpoint that
            // needs one would be the first of its kind here.
            this.Method = HTTPMethods.Post;
            // Path holds only the part after the host, starting with a slash, and no scheme or
            // host appears anywhere in this file. The class name follows the path segments in
            // PascalCase plus Api. Here collection-room and top give CollectionRoom, then Top,
            // then Api.
            this.Path = "/api/collection-room/top";
            // Each instance builds its own request object here, so request fields filled in on one
            // Api object are not seen by another.
            this.Param = new CollectionRoomTopRequest();
            // authorize is true here, as in all but two classes in this file. Changing it would
            // change the flag value the base class sees for this endpoint only.
            this.authorize = true;
            // The remaining three flags stay false here, which matches most classes. The only
            // exceptions are GuideEventTopApi for checkAssetBundleManifest, GameProvisionApi for
            // ignoreVerify and GameHeartbeatApi for ignoreError.
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// The /api/daily-ranking-event/ endpoints are a separate set from the /api/event/ endpoints
    /// with similar names, such as group-ranking, join-group, lot-deck-charas, mission-list and
    /// top. Each set has its own request and response types, so the two cannot be swapped.
    /// </summary>
    public class DailyRankingEventEventInfoApi : Brarovik.Net.Api<DailyRankingEventEventInfoRequest, DailyRankingEventEventInfoResponse, Error>
    {
        /// <summary>
        /// Of the daily-ranking-event paths, only event-info has no same-named path under
        /// /api/event/. The closest /api/event/ path is daily-ranking-info, read by
        /// EventDailyRankingInfoApi.
        /// </summary>
        public DailyRankingEventEventInfoApi() : base()
        {
            // A GET, like the other read-only daily-ranking-event calls group-ranking,
            // mission-list and top. Join-group and lot-deck-charas in this set are POSTs.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/daily-ranking-event/event-info";
            this.Param = new DailyRankingEventEventInfoRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Not the same endpoint as EventGroupRankingApi, which calls /api/event/group-ranking with
    /// different request and response types.
    /// </summary>
    public class DailyRankingEventGroupRankingApi : Brarovik.Net.Api<DailyRankingEventGroupRankingRequest, DailyRankingEventGroupRankingResponse, Error>
    {
        public DailyRankingEventGroupRankingApi() : base()
        {
            // Both group-ranking endpoints, this one and EventGroupRankingApi, use GET, so only
            // the path and the generic types tell them apart.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/daily-ranking-event/group-ranking";
            this.Param = new DailyRankingEventGroupRankingRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Not the same endpoint as EventJoinGroupApi, which calls /api/event/join-group.
    /// </summary>
    public class DailyRankingEventJoinGroupApi : Brarovik.Net.Api<DailyRankingEventJoinGroupRequest, DailyRankingEventJoinGroupResponse, Error>
    {
        public DailyRankingEventJoinGroupApi() : base()
        {
            // A POST, unlike its sibling group-ranking, which is a GET. The split between reading
            // and joining is the same in the /api/event/ set.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/daily-ranking-event/join-group";
            this.Param = new DailyRankingEventJoinGroupRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Not the same endpoint as EventLotDeckCharasApi, which calls /api/event/lot-deck-charas.
    /// </summary>
    public class DailyRankingEventLotDeckCharasApi : Brarovik.Net.Api<DailyRankingEventLotDeckCharasRequest, DailyRankingEventLotDeckCharasResponse, Error>
    {
        public DailyRankingEventLotDeckCharasApi() : base()
        {
            // Both lot-deck-charas endpoints use POST, in this set and in EventLotDeckCharasApi.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/daily-ranking-event/lot-deck-charas";
            this.Param = new DailyRankingEventLotDeckCharasRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/daily-ranking-event/mission-list. EventMissionListApi at
    /// /api/event/mission-list is also a GET, but it takes its own request type, so the two Param
    /// objects are not interchangeable.
    /// </summary>
    public class DailyRankingEventMissionListApi : Brarovik.Net.Api<DailyRankingEventMissionListRequest, DailyRankingEventMissionListResponse, Error>
    {
        public DailyRankingEventMissionListApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/daily-ranking-event/mission-list";
            this.Param = new DailyRankingEventMissionListRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/daily-ranking-event/top. EventTopApi and GuideEventTopApi reach their own top
    /// paths, and of the three only the guide-event one sets checkAssetBundleManifest.
    /// </summary>
    public class DailyRankingEventTopApi : Brarovik.Net.Api<DailyRankingEventTopRequest, DailyRankingEventTopResponse, Error>
    {
        public DailyRankingEventTopApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/daily-ranking-event/top";
            this.Param = new DailyRankingEventTopRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// The only path in this file under /debug-api/ rather than /api/. Its other settings are the
    /// same as the ordinary POST endpoints.
    /// </summary>
    public class DebugGoldAddGoldApi : Brarovik.Net.Api<DebugGoldAddGoldRequest, DebugGoldAddGoldResponse, Error>
    {
        public DebugGoldAddGoldApi() : base()
        {
            this.Method = HTTPMethods.Post;
            // The class name drops the api part of the prefix: debug-api, gold and add-gold give
            // Debug, Gold, AddGold and Api. Authorize stays true here, as it does on the regular
            // POST endpoints.
            this.Path = "/debug-api/gold/add-gold";
            this.Param = new DebugGoldAddGoldRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// One of two POST endpoints under /api/deco/. The other is level-up in DecoLevelUpApi, and
    /// each has its own request type.
    /// </summary>
    public class DecoBuildApi : Brarovik.Net.Api<DecoBuildRequest, DecoBuildResponse, Error>
    {
        public DecoBuildApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/deco/build";
            this.Param = new DecoBuildRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/deco/level-up. Its settings differ from DecoBuildApi only in path and generic
    /// types.
    /// </summary>
    public class DecoLevelUpApi : Brarovik.Net.Api<DecoLevelUpRequest, DecoLevelUpResponse, Error>
    {
        public DecoLevelUpApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/deco/level-up";
            this.Param = new DecoLevelUpRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// One of three bingo-mission POST endpoints under /api/event/, the others being
    /// request-bingo-mission and cancel-requested-bingo-mission. Each has its own request type.
    /// </summary>
    public class EventAcceptFriendBingoMissionApi : Brarovik.Net.Api<EventAcceptFriendBingoMissionRequest, EventAcceptFriendBingoMissionResponse, Error>
    {
        public EventAcceptFriendBingoMissionApi() : base()
        {
            // A POST, like the request and cancel bingo-mission calls. Only the bingo-missions
            // read and the sheet change are split between GET and POST.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/accept-friend-bingo-mission";
            this.Param = new EventAcceptFriendBingoMissionRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Reads bingo missions with GET. Changes to the sheet go through EventChangeBingoSheetApi,
    /// which is a POST.
    /// </summary>
    public class EventBingoMissionsApi : Brarovik.Net.Api<EventBingoMissionsRequest, EventBingoMissionsResponse, Error>
    {
        public EventBingoMissionsApi() : base()
        {
            // The only GET among the bingo endpoints in this file. Accept, request, cancel and
            // change-bingo-sheet are all POSTs.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/event/bingo-missions";
            this.Param = new EventBingoMissionsRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Pairs with EventRequestBingoMissionApi. It posts to cancel-requested-bingo-mission, a
    /// different path from the request call.
    /// </summary>
    public class EventCancelRequestedBingoMissionApi : Brarovik.Net.Api<EventCancelRequestedBingoMissionRequest, EventCancelRequestedBingoMissionResponse, Error>
    {
        public EventCancelRequestedBingoMissionApi() : base()
        {
            // The path is cancel-requested-bingo-mission, not cancel-bingo-mission. The class name
            // keeps every word of it, giving Event, CancelRequestedBingoMission and Api.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/cancel-requested-bingo-mission";
            this.Param = new EventCancelRequestedBingoMissionRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST that changes the bingo sheet. Its counterpart for reading is EventBingoMissionsApi, a
    /// GET on a different path.
    /// </summary>
    public class EventChangeBingoSheetApi : Brarovik.Net.Api<EventChangeBingoSheetRequest, EventChangeBingoSheetResponse, Error>
    {
        public EventChangeBingoSheetApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/change-bingo-sheet";
            this.Param = new EventChangeBingoSheetRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Despite the daily-ranking name, this path sits under /api/event/ and not
    /// /api/daily-ranking-event/.
    /// </summary>
    public class EventDailyRankingInfoApi : Brarovik.Net.Api<EventDailyRankingInfoRequest, EventDailyRankingInfoResponse, Error>
    {
        public EventDailyRankingInfoApi() : base()
        {
            // A GET, like the other ranking reads in this file: group-ranking and top-ranking
            // under /api/event/ and group-ranking under /api/daily-ranking-event/.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/event/daily-ranking-info";
            this.Param = new EventDailyRankingInfoRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/event/finish. GuideEventFinishApi posts to /api/guide-event/finish with its
    /// own request type, so a caller must build the class for the set it means.
    /// </summary>
    public class EventFinishApi : Brarovik.Net.Api<EventFinishRequest, EventFinishResponse, Error>
    {
        public EventFinishApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/finish";
            this.Param = new EventFinishRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET under /api/event/, not /api/friend/. Friend-related data for events is read through
    /// the event prefix.
    /// </summary>
    public class EventFriendProgressListApi : Brarovik.Net.Api<EventFriendProgressListRequest, EventFriendProgressListResponse, Error>
    {
        public EventFriendProgressListApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/event/friend-progress-list";
            this.Param = new EventFriendProgressListRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/event/group-ranking. DailyRankingEventGroupRankingApi, at the other prefix,
    /// takes different generic types.
    /// </summary>
    public class EventGroupRankingApi : Brarovik.Net.Api<EventGroupRankingRequest, EventGroupRankingResponse, Error>
    {
        public EventGroupRankingApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/event/group-ranking";
            this.Param = new EventGroupRankingRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// /api/event/guide-rewards. GuideEventGuideRewardsApi calls /api/guide-event/guide-rewards.
    /// </summary>
    public class EventGuideRewardsApi : Brarovik.Net.Api<EventGuideRewardsRequest, EventGuideRewardsResponse, Error>
    {
        public EventGuideRewardsApi() : base()
        {
            // Another GET at the same final segment lives under /api/guide-event/. Only the prefix
            // differs, so a misplaced Path value would still look plausible.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/event/guide-rewards";
            this.Param = new EventGuideRewardsRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/event/join-group. Its ranking counterpart, EventGroupRankingApi, is a GET on
    /// a different path.
    /// </summary>
    public class EventJoinGroupApi : Brarovik.Net.Api<EventJoinGroupRequest, EventJoinGroupResponse, Error>
    {
        public EventJoinGroupApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/join-group";
            this.Param = new EventJoinGroupRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/event/list. No guide-event or daily-ranking-event class in this file has a
    /// list path.
    /// </summary>
    public class EventListApi : Brarovik.Net.Api<EventListRequest, EventListResponse, Error>
    {
        public EventListApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/event/list";
            this.Param = new EventListRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/event/lot-deck-charas, the /api/event/ twin of
    /// DailyRankingEventLotDeckCharasApi.
    /// </summary>
    public class EventLotDeckCharasApi : Brarovik.Net.Api<EventLotDeckCharasRequest, EventLotDeckCharasResponse, Error>
    {
        public EventLotDeckCharasApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/lot-deck-charas";
            this.Param = new EventLotDeckCharasRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/event/mission-list. It is separate from MissionListApi at /api/mission/list
    /// and from GameMissionListApi at /api/game-mission/list.
    /// </summary>
    public class EventMissionListApi : Brarovik.Net.Api<EventMissionListRequest, EventMissionListResponse, Error>
    {
        public EventMissionListApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/event/mission-list";
            this.Param = new EventMissionListRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// The /api/event/ endpoints prepare, start, finish and retire each have a guide-event
    /// counterpart with the same final segment under /api/guide-event/. The two sets use different
    /// request types.
    /// </summary>
    public class EventPrepareApi : Brarovik.Net.Api<EventPrepareRequest, EventPrepareResponse, Error>
    {
        public EventPrepareApi() : base()
        {
            // Prepare is a POST in both the /api/event/ and /api/guide-event/ sets.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/prepare";
            this.Param = new EventPrepareRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Pairs with EventCancelRequestedBingoMissionApi and EventAcceptFriendBingoMissionApi, each of
    /// which has its own path and request type.
    /// </summary>
    public class EventRequestBingoMissionApi : Brarovik.Net.Api<EventRequestBingoMissionRequest, EventRequestBingoMissionResponse, Error>
    {
        public EventRequestBingoMissionApi() : base()
        {
            // A POST. The request, cancel and accept bingo-mission calls are all POSTs with
            // matching authorize and flag values.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/request-bingo-mission";
            this.Param = new EventRequestBingoMissionRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Posts to /api/event/reset-event-team. GuideEventResetEventTeamApi calls the guide-event path
    /// of the same name.
    /// </summary>
    public class EventResetEventTeamApi : Brarovik.Net.Api<EventResetEventTeamRequest, EventResetEventTeamResponse, Error>
    {
        public EventResetEventTeamApi() : base()
        {
            // A POST. The team data itself is read and written through /api/event-team/get and
            // /api/event-team/update, not through this path.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/reset-event-team";
            this.Param = new EventResetEventTeamRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/event/reset-last-used-at. Unlike reset-event-team, this path has no
    /// guide-event counterpart in this file.
    /// </summary>
    public class EventResetLastUsedAtApi : Brarovik.Net.Api<EventResetLastUsedAtRequest, EventResetLastUsedAtResponse, Error>
    {
        public EventResetLastUsedAtApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/reset-last-used-at";
            this.Param = new EventResetLastUsedAtRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/event/retire. GuideEventRetireApi posts to /api/guide-event/retire with
    /// different types.
    /// </summary>
    public class EventRetireApi : Brarovik.Net.Api<EventRetireRequest, EventRetireResponse, Error>
    {
        public EventRetireApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/retire";
            this.Param = new EventRetireRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/event/start. GuideEventStartApi covers /api/guide-event/start, and
    /// MiniGameStartApi covers /api/mini-game/start.
    /// </summary>
    public class EventStartApi : Brarovik.Net.Api<EventStartRequest, EventStartResponse, Error>
    {
        public EventStartApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event/start";
            this.Param = new EventStartRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Event-team endpoints use the /api/event-team/ prefix, not /api/event/. This covers both this
    /// GET and EventTeamUpdateApi.
    /// </summary>
    public class EventTeamGetApi : Brarovik.Net.Api<EventTeamGetRequest, EventTeamGetResponse, Error>
    {
        public EventTeamGetApi() : base()
        {
            // Get here is both the HTTP method and the final path segment. The class name
            // EventTeamGetApi comes from the path, not from the verb.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/event-team/get";
            this.Param = new EventTeamGetRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/event-team/update. It shares the /api/event-team/ prefix with EventTeamGetApi
    /// and no other class.
    /// </summary>
    public class EventTeamUpdateApi : Brarovik.Net.Api<EventTeamUpdateRequest, EventTeamUpdateResponse, Error>
    {
        public EventTeamUpdateApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/event-team/update";
            this.Param = new EventTeamUpdateRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// /api/event/top. GuideEventTopApi and DailyRankingEventTopApi call their own top endpoints,
    /// and only the guide-event one checks the asset bundle manifest.
    /// </summary>
    public class EventTopApi : Brarovik.Net.Api<EventTopRequest, EventTopResponse, Error>
    {
        public EventTopApi() : base()
        {
            // A GET with checkAssetBundleManifest left false. That is the setting that sets this
            // top call apart from GuideEventTopApi.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/event/top";
            this.Param = new EventTopRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A separate path from /api/event/top, with its own request and response types.
    /// </summary>
    public class EventTopRankingApi : Brarovik.Net.Api<EventTopRankingRequest, EventTopRankingResponse, Error>
    {
        public EventTopRankingApi() : base()
        {
            // Also a GET, on a path that begins with the same text as /api/event/top. Because the
            // paths differ, the two classes reach different endpoints.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/event/top-ranking";
            this.Param = new EventTopRankingRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/event/user-score-detail with the common settings: authorize true and the other
    /// three flags false.
    /// </summary>
    public class EventUserScoreDetailApi : Brarovik.Net.Api<EventUserScoreDetailRequest, EventUserScoreDetailResponse, Error>
    {
        public EventUserScoreDetailApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/event/user-score-detail";
            this.Param = new EventUserScoreDetailRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Deleting a friend uses /api/friend/, while the request lifecycle uses /api/friend-request/.
    /// </summary>
    public class FriendDeleteApi : Brarovik.Net.Api<FriendDeleteRequest, FriendDeleteResponse, Error>
    {
        public FriendDeleteApi() : base()
        {
            // A POST. Deleting a friend uses the /api/friend/ prefix, while sending, accepting,
            // rejecting and cancelling requests use /api/friend-request/.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/friend/delete";
            this.Param = new FriendDeleteRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/friend/list. Together with recommend and search, it makes up the GET reads
    /// under /api/friend/.
    /// </summary>
    public class FriendListApi : Brarovik.Net.Api<FriendListRequest, FriendListResponse, Error>
    {
        public FriendListApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/friend/list";
            this.Param = new FriendListRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/friend/recommend with the common settings.
    /// </summary>
    public class FriendRecommendApi : Brarovik.Net.Api<FriendRecommendRequest, FriendRecommendResponse, Error>
    {
        public FriendRecommendApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/friend/recommend";
            this.Param = new FriendRecommendRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// The /api/friend-request/ endpoints are separate from /api/friend/. Accept, cancel, reject
    /// and send are POSTs, while received and sent are GETs.
    /// </summary>
    public class FriendRequestAcceptApi : Brarovik.Net.Api<FriendRequestAcceptRequest, FriendRequestAcceptResponse, Error>
    {
        public FriendRequestAcceptApi() : base()
        {
            // A POST at /api/friend-request/accept. Reject and cancel share the same method and
            // flags, so only Path and the generic types tell these classes apart.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/friend-request/accept";
            this.Param = new FriendRequestAcceptRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/friend-request/cancel, with the same settings as accept, reject and send.
    /// </summary>
    public class FriendRequestCancelApi : Brarovik.Net.Api<FriendRequestCancelRequest, FriendRequestCancelResponse, Error>
    {
        public FriendRequestCancelApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/friend-request/cancel";
            this.Param = new FriendRequestCancelRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// One of two code-based friend-request POSTs. RegisterByCode and ConfirmByCode use different
    /// paths and request types.
    /// </summary>
    public class FriendRequestConfirmByCodeApi : Brarovik.Net.Api<FriendRequestConfirmByCodeRequest, FriendRequestConfirmByCodeResponse, Error>
    {
        public FriendRequestConfirmByCodeApi() : base()
        {
            // The class name follows the path: friend-request and confirm-by-code give
            // FriendRequest, ConfirmByCode and Api.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/friend-request/confirm-by-code";
            this.Param = new FriendRequestConfirmByCodeRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Sent as POST even though the name reads like a lookup. Changing it to GET would change how
    /// the request is issued.
    /// </summary>
    public class FriendRequestGenerateUrlApi : Brarovik.Net.Api<FriendRequestGenerateUrlRequest, FriendRequestGenerateUrlResponse, Error>
    {
        public FriendRequestGenerateUrlApi() : base()
        {
            // Its only difference from the other friend-request POSTs is the path and the generic
            // types.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/friend-request/generate-url";
            this.Param = new FriendRequestGenerateUrlRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/friend-request/received, the read-only partner of FriendRequestSentApi.
    /// </summary>
    public class FriendRequestReceivedApi : Brarovik.Net.Api<FriendRequestReceivedRequest, FriendRequestReceivedResponse, Error>
    {
        public FriendRequestReceivedApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/friend-request/received";
            this.Param = new FriendRequestReceivedRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// The companion to FriendRequestConfirmByCodeApi. Both are POSTs under /api/friend-request/.
    /// </summary>
    public class FriendRequestRegisterByCodeApi : Brarovik.Net.Api<FriendRequestRegisterByCodeRequest, FriendRequestRegisterByCodeResponse, Error>
    {
        public FriendRequestRegisterByCodeApi() : base()
        {
            // A POST with authorize true. Every code-based friend call in this file still requires
            // authorize.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/friend-request/register-by-code";
            this.Param = new FriendRequestRegisterByCodeRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/friend-request/reject with the common settings.
    /// </summary>
    public class FriendRequestRejectApi : Brarovik.Net.Api<FriendRequestRejectRequest, FriendRequestRejectResponse, Error>
    {
        public FriendRequestRejectApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/friend-request/reject";
            this.Param = new FriendRequestRejectRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/friend-request/send. It is easy to confuse with FriendRequestSentApi, which
    /// is a GET at /api/friend-request/sent.
    /// </summary>
    public class FriendRequestSendApi : Brarovik.Net.Api<FriendRequestSendRequest, FriendRequestSendResponse, Error>
    {
        public FriendRequestSendApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/friend-request/send";
            this.Param = new FriendRequestSendRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET under /api/friend-request/. FriendRequestSendApi, a POST, is a different endpoint.
    /// </summary>
    public class FriendRequestSentApi : Brarovik.Net.Api<FriendRequestSentRequest, FriendRequestSentResponse, Error>
    {
        public FriendRequestSentApi() : base()
        {
            // Because send and sent differ by one letter in both the class name and the path,
            // check the Method value to tell which class is in use.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/friend-request/sent";
            this.Param = new FriendRequestSentRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/friend/search with the common settings.
    /// </summary>
    public class FriendSearchApi : Brarovik.Net.Api<FriendSearchRequest, FriendSearchResponse, Error>
    {
        public FriendSearchApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/friend/search";
            this.Param = new FriendSearchRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/gacha/lot, the only endpoint under /api/gacha/ in this file.
    /// </summary>
    public class GachaLotApi : Brarovik.Net.Api<GachaLotRequest, GachaLotResponse, Error>
    {
        public GachaLotApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/gacha/lot";
            this.Param = new GachaLotRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// This class departs from the common settings in two ways. authorize is false and ignoreError
    /// is true.
    /// </summary>
    public class GameHeartbeatApi : Brarovik.Net.Api<GameHeartbeatRequest, GameHeartbeatResponse, Error>
    {
        public GameHeartbeatApi() : base()
        {
            // A GET on /api/game/heartbeat. With authorize false here, this class and
            // GameProvisionApi are the two endpoints whose authorize value differs from the rest.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/game/heartbeat";
            // Even with authorize off, the constructor still creates its own request object, in
            // the same shape as every other class.
            this.Param = new GameHeartbeatRequest();
            // GameHeartbeatApi and GameProvisionApi are the only classes in this file that turn
            // authorize off.
            this.authorize = false;
            // checkAssetBundleManifest and ignoreVerify stay false here. This class departs from
            // the common settings only in authorize and ignoreError.
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            // Set to true only here. Every other class in this file leaves ignoreError false.
            this.ignoreError = true;
        }
    }
    
    /// <summary>
    /// Ad missions have start and finish endpoints under /api/game-mission/.
    /// GameMissionStartAdMissionApi posts to the start path.
    /// </summary>
    public class GameMissionFinishAdMissionApi : Brarovik.Net.Api<GameMissionFinishAdMissionRequest, GameMissionFinishAdMissionResponse, Error>
    {
        public GameMissionFinishAdMissionApi() : base()
        {
            // A POST at /api/game-mission/finish-ad-mission, the second half of the
            // start-ad-mission pair.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/game-mission/finish-ad-mission";
            this.Param = new GameMissionFinishAdMissionRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/game-mission/list. It is not the same as MissionListApi or
    /// EventMissionListApi, which use their own prefixes.
    /// </summary>
    public class GameMissionListApi : Brarovik.Net.Api<GameMissionListRequest, GameMissionListResponse, Error>
    {
        public GameMissionListApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/game-mission/list";
            this.Param = new GameMissionListRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Posts to /api/game-mission/receive-reward. MissionReceiveRewardApi posts to
    /// /api/mission/receive-reward, a different endpoint with different types.
    /// </summary>
    public class GameMissionReceiveRewardApi : Brarovik.Net.Api<GameMissionReceiveRewardRequest, GameMissionReceiveRewardResponse, Error>
    {
        /// <summary>
        /// A POST. Choosing between this class and MissionReceiveRewardApi decides which prefix the
        /// request goes to, since the final segments match.
        /// </summary>
        public GameMissionReceiveRewardApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/game-mission/receive-reward";
            this.Param = new GameMissionReceiveRewardRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/game-mission/start-ad-mission, the start half of the ad-mission pair with
    /// GameMissionFinishAdMissionApi.
    /// </summary>
    public class GameMissionStartAdMissionApi : Brarovik.Net.Api<GameMissionStartAdMissionRequest, GameMissionStartAdMissionResponse, Error>
    {
        public GameMissionStartAdMissionApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/game-mission/start-ad-mission";
            this.Param = new GameMissionStartAdMissionRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// One of the two classes here with authorize false. It is also the only one with ignoreVerify
    /// set to true.
    /// </summary>
    public class GameProvisionApi : Brarovik.Net.Api<GameProvisionRequest, GameProvisionResponse, Error>
    {
        public GameProvisionApi() : base()
        {
            // A GET, like GameHeartbeatApi. Both share the /api/game/ prefix and both set
            // authorize false.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/game/provision";
            this.Param = new GameProvisionRequest();
            // With authorize false, this class differs from GameHeartbeatApi only in path, generic
            // types and the two ignore flags. Here ignoreVerify is true and ignoreError is false,
            // the reverse of the heartbeat.
            this.authorize = false;
            this.checkAssetBundleManifest = false;
            // The only class in this file that sets ignoreVerify to true.
            this.ignoreVerify = true;
            // ignoreError stays false here, so GameHeartbeatApi is still the only class that sets
            // it.
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// One of the /api/guide-event/ endpoints whose final segments match /api/event/ endpoints:
    /// finish, guide-rewards, prepare, reset-event-team, retire, start and top.
    /// </summary>
    public class GuideEventFinishApi : Brarovik.Net.Api<GuideEventFinishRequest, GuideEventFinishResponse, Error>
    {
        public GuideEventFinishApi() : base()
        {
            // A POST, matching EventFinishApi. Only the /api/guide-event/ prefix and the generic
            // types differ.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/guide-event/finish";
            this.Param = new GuideEventFinishRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/guide-event/guide-rewards. The path repeats guide, as the prefix guide-event
    /// followed by the segment guide-rewards, and the class name mirrors it as
    /// GuideEventGuideRewardsApi.
    /// </summary>
    public class GuideEventGuideRewardsApi : Brarovik.Net.Api<GuideEventGuideRewardsRequest, GuideEventGuideRewardsResponse, Error>
    {
        public GuideEventGuideRewardsApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/guide-event/guide-rewards";
            this.Param = new GuideEventGuideRewardsRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/guide-event/prepare, the guide-event twin of EventPrepareApi.
    /// </summary>
    public class GuideEventPrepareApi : Brarovik.Net.Api<GuideEventPrepareRequest, GuideEventPrepareResponse, Error>
    {
        public GuideEventPrepareApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/guide-event/prepare";
            this.Param = new GuideEventPrepareRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/guide-event/reset-event-team. It has no event-team get or update partner,
    /// unlike the /api/event-team/ endpoints.
    /// </summary>
    public class GuideEventResetEventTeamApi : Brarovik.Net.Api<GuideEventResetEventTeamRequest, GuideEventResetEventTeamResponse, Error>
    {
        public GuideEventResetEventTeamApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/guide-event/reset-event-team";
            this.Param = new GuideEventResetEventTeamRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/guide-event/retire with the common settings.
    /// </summary>
    public class GuideEventRetireApi : Brarovik.Net.Api<GuideEventRetireRequest, GuideEventRetireResponse, Error>
    {
        public GuideEventRetireApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/guide-event/retire";
            this.Param = new GuideEventRetireRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/guide-event/start with the common settings.
    /// </summary>
    public class GuideEventStartApi : Brarovik.Net.Api<GuideEventStartRequest, GuideEventStartResponse, Error>
    {
        public GuideEventStartApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/guide-event/start";
            this.Param = new GuideEventStartRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// The only class in this file with checkAssetBundleManifest set to true. The other guide-event
    /// classes leave it false.
    /// </summary>
    public class GuideEventTopApi : Brarovik.Net.Api<GuideEventTopRequest, GuideEventTopResponse, Error>
    {
        public GuideEventTopApi() : base()
        {
            // A GET, the same as EventTopApi and DailyRankingEventTopApi. The flag set below is
            // the only setting that differs among the three top endpoints.
            this.Method = HTTPMethods.Get;
            this.Path = "/api/guide-event/top";
            this.Param = new GuideEventTopRequest();
            this.authorize = true;
            // Set to true only here. Every other class in this file leaves
            // checkAssetBundleManifest false.
            this.checkAssetBundleManifest = true;
            // ignoreVerify and ignoreError stay false, so checkAssetBundleManifest is the only
            // flag here that departs from the common settings.
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/medal/list, the only /api/medal/ endpoint in this file.
    /// </summary>
    public class MedalListApi : Brarovik.Net.Api<MedalListRequest, MedalListResponse, Error>
    {
        public MedalListApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/medal/list";
            this.Param = new MedalListRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A GET at /api/message/list. Opening a message goes through MessageOpenApi, a POST.
    /// </summary>
    public class MessageListApi : Brarovik.Net.Api<MessageListRequest, MessageListResponse, Error>
    {
        public MessageListApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/message/list";
            this.Param = new MessageListRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// MessageListApi reads messages with GET, and opening one goes through this POST.
    /// </summary>
    public class MessageOpenApi : Brarovik.Net.Api<MessageOpenRequest, MessageOpenResponse, Error>
    {
        public MessageOpenApi() : base()
        {
            // A POST at /api/message/open with the common settings.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/message/open";
            this.Param = new MessageOpenRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Mini-games have start and finish POSTs under /api/mini-game/, each with its own request
    /// type.
    /// </summary>
    public class MiniGameFinishApi : Brarovik.Net.Api<MiniGameFinishRequest, MiniGameFinishResponse, Error>
    {
        public MiniGameFinishApi() : base()
        {
            // A POST. Both mini-game calls share the same method and flags.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/mini-game/finish";
            this.Param = new MiniGameFinishRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/mini-game/start. Its final segment matches EventStartApi and
    /// GuideEventStartApi, but it uses the /api/mini-game/ prefix.
    /// </summary>
    public class MiniGameStartApi : Brarovik.Net.Api<MiniGameStartRequest, MiniGameStartResponse, Error>
    {
        public MiniGameStartApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/mini-game/start";
            this.Param = new MiniGameStartRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Not the same endpoint as GameMissionListApi at /api/game-mission/list.
    /// </summary>
    public class MissionListApi : Brarovik.Net.Api<MissionListRequest, MissionListResponse, Error>
    {
        /// <summary>
        /// A GET at /api/mission/list. Three list endpoints for missions exist in this file, each
        /// under its own prefix.
        /// </summary>
        public MissionListApi() : base()
        {
            this.Method = HTTPMethods.Get;
            this.Path = "/api/mission/list";
            this.Param = new MissionListRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// Not the same endpoint as GameMissionReceiveRewardApi, which uses the /api/game-mission/
    /// prefix.
    /// </summary>
    public class MissionReceiveRewardApi : Brarovik.Net.Api<MissionReceiveRewardRequest, MissionReceiveRewardResponse, Error>
    {
        public MissionReceiveRewardApi() : base()
        {
            // A POST at /api/mission/receive-reward with the common settings.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/mission/receive-reward";
            this.Param = new MissionReceiveRewardRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
    
    /// <summary>
    /// A POST at /api/opinion/post. The final segment post names the endpoint, separate from the
    /// HTTP method, which is also Post.
    /// </summary>
    public class OpinionPostApi : Brarovik.Net.Api<OpinionPostRequest, OpinionPostResponse, Error>
    {
        public OpinionPostApi() : base()
        {
            // The word post appears both in HTTPMethods.Post and in the path. Changing one does
            // not change the other, and the class name OpinionPostApi comes from the path.
            this.Method = HTTPMethods.Post;
            this.Path = "/api/opinion/post";
            this.Param = new OpinionPostRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
}
