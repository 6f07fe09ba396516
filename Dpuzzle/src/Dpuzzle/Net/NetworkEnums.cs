namespace Dpuzzle.Net
{
	/** <summary>アクションのタイプ</summary> */
	public enum ActionType
	{
		/// <summary>
		/// Values are codes shared with the server, so the unused gap from 2 to 5 must stay free
		/// and no member may be renumbered. No member is 0, so a default ActionType matches none of
		/// them.
		/// </summary>
		Admin = 1,
		Support = 6,
		Reward = 7,
		TotalPointEventReward = 8,
		DailyRankingEventReward = 9,
		Shop = 10,
		PuzzleItem = 11,
		GuideEventReward = 12,
		BattleEventPromoteReward = 13,
		MissionAchievement = 14,
		MissionTutorial = 15,
		BingoEventReward = 16,
		FixedTermRankingEventReward = 17,
	}

	public enum AddBonusExpType
	{
		None = 0,
		Tutorial = 1,
		BestFriend = 2,
		FriendPoint = 3,
	}

	/** <summary>アドバイス発生条件のタイプ</summary> */
	public enum AdviceConditionType
	{
		// なし
		None = 0,
		// チュートリアル
		Tutorial = 1,
		// 初プレイ
		FirstPlay = 2,
	}

	/** <summary>アドバイス発生シーンのタイプ</summary> */
	public enum AdviceSceneType
	{
		// 共通
		Common = 1,
		// ゲームに入る
		ToInGame = 2,
		// マップに戻る
		ToMap = 3,
		// ストリートに戻る
		ToStreet = 4,
		// ステージ結果時（失敗）
		OnFail = 5,
		// ステージ結果時（成功）
		OnSuccess = 6
	}

	/** <summary>アドバイスの種別</summary> */
	public enum AdviceType
	{
		// 通常
		Normal = 1,
		// キャラ専用
		Chara = 2
	}

	/** <summary>ステージ遊園地の難易度</summary> */
	public enum AttractionDifficulty
	{
		/** <summary>通常</summary> */
		Normal = 1,

		/** <summary>ハード</summary> */
		Hard = 2,
	}

	/// <summary>
	/// イベントのフレンドの状態
	/// </summary>
	public enum BingoEventFriendStatus
	{
		/// <summary>
		/// Value 1 is not assigned here. Keep the existing numbers, because they are codes
		/// exchanged with the server.
		/// </summary>
		NotRequested = 0,
		Requested = 2,
		Waiting = 3,
	}

	/// <summary>
	/// ビンゴイベントの列達成種別
	/// </summary>
	public enum BingoEventLineAchievedType
	{
		/// <summary>
		/// Zero is the default, so an unset field reads as None.
		/// </summary>
		None = 0,
		Complete = 1,
		BeforeComplete = 2,
	}

	public enum BingoEventLineType
	{
		/// <summary>
		/// Vertical is 0, so an unset value reads as Vertical rather than as "no line".
		/// </summary>
		Vertical = 0,
		Horizontal = 1,
		Diagonal = 2,
	}

	/// <summary>
	/// ビンゴイベントミッション達成種別
	/// </summary>
	public enum BingoEventMissionAchievedType
	{
		/// <summary>
		/// Numbering starts at 1, so a default value of 0 matches no member.
		/// </summary>
		Normal = 1,
		Request = 2,
		FriendRequest = 3,
		RandomAchieved = 4,
		RequestExpired = 5,
	}

	/// <summary>
	/// ビンゴイベントミッションの状態
	/// </summary>
	public enum BingoEventMissionStatus
	{
		/** <summary>未達成</summary> */
		NotAchieved = 0,
		/** <summary>達成済み</summary> */
		Achieved = 1,
		/** <summary>リクエスト済み</summary> */
		Requested = 2,
		/** <summary>リクエスト受信済み</summary> */
		Accepted = 3,
	}

	/// <summary>
	/// ビンゴイベントの報酬タイプ
	/// </summary>
	public enum BingoEventRewardType
	{
		LineCount = 1,
		CompleteCount = 2,
	}

	public enum BubbleBoxTicketStatus
	{
		/// <summary>
		/// This has the same numbers as CharaPlusTicketStatus and TreasureTicketStatus. The types
		/// are still distinct, so passing one as another needs a cast.
		/// </summary>
		NoUse = 0,
		Used = 1,
		Expired = 2,
	}

	public enum BuildingCorrectionType
	{
		/// <summary>
		/// Even values are percent bonuses and odd values are constant bonuses. Values 0 and 1
		/// apply to the main chara, and 2 and 3 to the sub chara.
		/// </summary>
		MainCharaScoreUpPercent = 0,
		MainCharaScoreUpConst = 1,
		SubCharaScoreUpPercent = 2,
		SubCharaScoreUpConst = 3
	}

	public enum CharaChoiceFlag
	{
		/** <summary>未選択</summary> */
		None = 0,
		/** <summary>選択済み</summary> */
		Choice = 1
	}

	/** <summary>色</summary> */
	public enum CharaColorType
	{
		/** <summary>なし</summary> */
		None = 0,
		/** <summary>黒</summary> */
		Black = 1,
		/** <summary>赤</summary> */
		Red = 2,
		/** <summary>白</summary> */
		White = 3,
		/** <summary>黄</summary> */
		Yellow = 4,
		/** <summary>桃</summary> */
		Pink = 5,
		/** <summary>茶</summary> */
		Brown = 6,
		/** <summary>紫</summary> */
		Purple = 7,
		/** <summary>肌色</summary> */
		FleshColor = 8,
		/** <summary>空色</summary> */
		LightBlue = 9,
		/** <summary>緑</summary> */
		Green = 10,
		/** <summary>灰色</summary> */
		Gray = 11,
		/** <summary>青</summary> */
		Blue = 12,
	}

	/** <summary>ランク</summary> */
	public enum CharaCrown
	{
		/// <summary>
		/// NONE is 0, so a default value means no crown. The values rise with rank: SILVER is 1 and
		/// GOLD is 2.
		/// </summary>
		NONE = 0,
		SILVER = 1,
		GOLD = 2
	}

	/// <summary>
	/// The values are powers of two so they can be combined bitwise, e.g. Sleep | Glad = 2 + 4 = 6.
	/// There is no zero member and no [Flags] attribute, so a combined value prints as its number,
	/// "6".
	/// </summary>
	public enum CharaFacialTypeFlag
	{
		/** ノーマル */
		Normal = 1,
		/** 寝ている */
		Sleep = 2,
		/** 喜んでいる */
		Glad = 4,
		/** ユニーク */
		Unique = 8,
	}

	public enum CharaPlusTicketStatus
	{
		NoUse = 0,
		Used = 1,
		Expired = 2,
	}

	/** <summary>クエストでも使用する属性値</summary> */
	public enum CharaQuestParam
	{
		/** <summary>なし</summary> */
		None = 0,
		/** <summary>服</summary> */
		Wear = 2,
		/** <summary>おもちゃ</summary> */
		Toy = 3,
		/** <summary>おかし</summary> */
		Snack = 5,
		/** <summary>スイーツ</summary> */
		Sweet = 6,
		/** <summary>アクセサリー</summary> */
		Accessory = 7,
		/** <summary>ひんやり</summary> */
		Cold = 10,
		/** <summary>のみもの</summary> */
		Drink = 14,
	}

	/** <summary>レア度</summary> */
	public enum CharaRarity
	{
		/** <summary>ブロンズ</summary> */
		C = 1,
		/** <summary>シルバー</summary> */
		B = 2,
		/** <summary>ゴールド</summary> */
		A = 3,
		/** <summary>プラチナ</summary> */
		S = 4
	}

	/// <summary>
	/// The numbers do not follow progress. Unopened (not started) is 6, above Result at 5, so
	/// compare members by name, not with &lt; or &gt;.
	/// </summary>
	public enum DailyRankingEventEntryStatus
	{
		/// <summary>
		/// 遊んでいない
		/// </summary>
		NoEntry = 1,
		/// <summary>
		/// スコア０回目
		/// </summary>
		NoScore = 2,
		/// <summary>
		/// 遊んでる
		/// </summary>
		Playing = 3,
		/// <summary>
		/// 集計中(対象日翌日でAPIを叩いていない状態)
		/// </summary>
		Aggregate = 4,
		/// <summary>
		/// 結果確定
		/// </summary>
		Result = 5,
		/// <summary>
		/// 未開始
		/// </summary>
		Unopened = 6,

	}
	public enum DailyRankingEventRewardType
	{
		/// <summary>スコア</summary>
		Score = 1,
		/// <summary>デイリーランキング</summary>
		DailyRanking = 2,
		/// <summary>ランキングポイント</summary>
		RankingPoint = 3,
		/** <summary>NPC報酬</summary> */
		NpcBorder = 4,
		/// <summary>グループ合計コンボ報酬</summary>
		GroupTotalCombo = 5,
		/** <summary>敵クリア報酬</summary> */
		EnemyClear = 6,
	}

	public enum DirectionType
	{
		Event = 1,
		Guide = 2,
		Mission = 3,
		Treasure = 4,
	}

	public enum EnsureType
	{
		None = 0,
		Limit = 1
	}

	public enum EventCondition
	{
		/** ロック */
		Lock = 1,
		/** オープン */
		Open = 2,
		/** 期間内で再読み込み */
		Reload = 3,
	}

	public enum EventOpenType
	{
		/// <summary>
		/// ClearMapX is 101, which leaves 6 to 100 unassigned.
		/// </summary>
		None = 0,
		ClearFirstStage = 1,
		ClearEventUnlockStage = 2,
		OpenMainStreet = 3,
		HasThreeCharas = 4,
		OpenCastle = 5,
		ClearMapX = 101,
	}

	public enum EventTeamStatus
	{
		/// <summary>
		/// Idling is 0, so a new or unset team status reads as Idling.
		/// </summary>
		Idling = 0,
		Playing = 1,
		OnBreak = 2,
	}

	/** <summary>アプリ設定ファイルの InExceptionType に対応する列挙型</summary> */
	public enum ExceptionType
	{
		/// <summary>
		/// These numbers must stay in step with the InExceptionType values in the app settings
		/// file. OutdatedVersion is 1000, and 5 to 999 are unassigned.
		/// </summary>
		Default = 0,
		Notification = 1,
		BackToTitle = 2,
		Retryable = 3,
		Refresh = 4,
		OutdatedVersion = 1000
	}

	/** <summary>天井タイプ</summary> */
	public enum GachaCertainType
	{
		/** <summary>なし</summary> */
		None = 1,
		/** <summary>ゴールド</summary> */
		Super = 2,
		/** <summary>ピックアップ</summary> */
		Pickup = 3
	}

	/** <summary>請求チケットの種類</summary> */
	public enum GachaTicketType
	{
		/** <summary>プレミアムチケット（旧カジノチケット）</summary> */
		Premium = 0
	}

	public enum GameEventType
	{
		/// <summary>
		/// These numbers differ from InGameType; for example, Bingo is 5 here but 6 there. Casting
		/// between the two types therefore gives the wrong mode.
		/// </summary>
		None = 0,
		TotalPoint = 1,
		Guide = 2,
		DailyRanking = 3,
		Battle = 4,
		Bingo = 5,
		FixedTermRanking = 6,
	}

	public enum InGameDirectionType
	{
		/** <summary>共通</summary> */
		Common = 1,
		/** <summary>ショット数消費アップ</summary> */
		ShotCountPlus = 2,
	}

	/** <summary>ゲーム進行種別</summary> */
	public enum InGameType
	{
		/** <summary>通常</summary> */
		Normal = 1,
		/** <summary>スコアアタック</summary> */
		ScoreAttack = 2,
		/** <summary>TotalPointEvent</summary> */
		TotalPointEvent = 3,
		/** <summary>DailyRankingEvent</summary> */
		DailyRankingEvent = 4,
		/** <summary>バトルイベント</summary> */
		BattleEvent = 5,
		/** <summary>ビンゴイベント</summary> */
		BingoEvent = 6,
		/** <summary>期間内ランキングイベント</summary> */
		FixedTermRankingEvent = 7,
	}

	/// <summary>
	/// Codes run contiguously from 1 to 19 with no zero member, so a default ItemType of 0 matches
	/// no item.
	/// </summary>
	public enum ItemType
	{
		/** <summary>ゴールド</summary> */
		Gold = 1,
		/** <summary>コイン</summary> */
		Coin = 2,
		/** <summary>チケット</summary> */
		Ticket = 3,
		/** <summary>キャラ</summary> */
		Chara = 4,
		/** <summary>建物</summary> */
		Building = 5,
		/** <summary>宝箱</summary> */
		Treasure = 6,
		/** <summary>キャラ経験値</summary> */
		CharaExp = 7,
		/** <summary>回復チケット</summary> */
		RecoverableTicket = 8,
		/** <summary>イベントチケット</summary> */
		GameEventTicket = 9,
		/** <summary>キャラ積む数アップアイテム</summary> */
		CharaStackCountUpItem = 10,
		/** バブルボックスチケット */
		BubbleBoxTicket = 11,
		/** カメラフレーム */
		CameraFrame = 12,
		/** サポートアイテム */
		SupportItem = 13,
		/** デコ */
		Deco = 14,
		/** <summary>宝箱チケット</summary> */
		TreasureTicket = 15,
		/** <summary>イベントアイテム</summary> */
		EventItem = 16,
		/** <summary>イベントポイント</summary> */
		EventPoint = 17,
		/** <summary>十連チケット/キャラプラスチケット</summary> */
		CharaPlusTicket = 18,
		/** <summary>メダル</summary> */
		Medal = 19,
	}

	public enum MiniGameCategory
	{
		/** <summary>タップ</summary> */
		TapGame = 1,
		/** <summary>探し物</summary> */
		SearchGame = 2,
		/** <summary>デコ化</summary> */
		DecoGame = 3
	}

	public enum MiniGameStatus
	{
		/** <summary>オープン時</summary> */
		Open = 1,
		/** <summary>プレイ時</summary> */
		Start = 2,
		/** <summary>終了時</summary> */
		Done = 3
	}

	public enum MiniGameType
	{
		/** <summary>判定ちょうど</summary> */
		CountGame = 1,
		/** <summary>選んで判定</summary> */
		SelectGame = 2,
		/** <summary>探して判定</summary> */
		HiddenChara = 3,
		/// <summary> ガチャ演出(ミニゲーム未使用)</summary>
		LotGame = 4
	}

	/// <summary>
	/// 各種ミッションの達成状態
	/// </summary>
	public enum MissionState
	{
		/// <summary>未達成</summary>
		NotAchieved = 0,
		/// <summary>達成済み</summary>
		Achieved = 1,
		/// <summary>プレゼント済み</summary>
		Received = 2,
	}

	/// <summary>
	/// Code 2 is unassigned. Keep it free so that stored values keep their meaning.
	/// </summary>
	public enum MissionType
	{
		None = 0,
		Daily = 1,  // 当日配布
		Special = 3,   // 期間なし配布
		Event = 4,   // イベント用
		Advertisement = 5,  // 広告配布
	}

	public enum NewsShowcaseSection
	{
		Showcase = 1,
		Banner = 2, // 固定バナー
		UpperBanner = 3 // 上に表示するバナー
	}

	public enum NewsType
	{
		/** <summary>ノーマル</summary> */
		Normal = 1,
		/** <summary>ディズニー</summary> */
		Cytera = 2
	}

	/** <summary>パレードシーン種別</summary> */
	public enum ParadeSceneType
	{
		/** <summary>山車</summary> */
		Float = 1,
		/** <summary>花火</summary> */
		Firework = 2,
	}

	/** <summary>課金パスワード状態</summary> */
	public enum ParentalPasswordState
	{
		/** <summary>ロック解除</summary> */
		Unlock = 0,
		/** <summary>ロック中</summary> */
		Lock = 1
	}

	/// <summary>
	/// 課金エラーコードの列挙型
	/// </summary>
	public enum PaymentErrorCode
	{
		/// <summary>
		/// iOSもしくはAndroidで課金が許可されていない
		/// </summary>
		IsNotEnabledException = 9000,
		/// <summary>
		/// 親パスワードがあっていない
		/// </summary>
		PasswordIsNotValid = 9100,
		/// <summary>
		/// 24時間以内で最大値の金額をしよう
		/// </summary>
		OverLimitGold = 9101,
		/// <summary>
		/// 一日三回以上のしよう
		/// </summary>
		LimitterOverUse = 9102,
	}

	/** <summary>課金システム結果種別</summary> */
	public enum PaymentResult
	{
		/// <summary>
		/// Test for success against Ok (100) directly. Cancellation appears both as 203 (before
		/// purchase) and as 300, so a range check on the 200s does not isolate failures.
		/// </summary>
		Ok = 100,
		SystemFailure = 202,
		CancelledBeforePurchase = 203,
		Cancelled = 300
	}

	/// <summary>
	/// プレゼントの状態
	/// </summary>
	public enum PresentStatus
	{
		/// <summary>プレゼント済み</summary>
		Presented = 0,
		/// <summary>受け取り済み</summary>
		Accepted = 1,
		/// <summary>
		/// 期限切れ
		/// </summary>
		Expired = 2,
	}

	/// <summary>プッシュ通知のアクション</summary>
	public enum PushNotificationAction
	{
		/// <summary>
		/// None and DirectMessage sit at 0 and 1, and the other actions form a separate block
		/// starting at 1001. Add new actions after 1007 without reusing a number.
		/// </summary>
		None = 0,
		DirectMessage = 1,
		TicketRequestAccept = 1001,
		TicketRequestReceive = 1002,
		FriendCharaQuest = 1003,
		FriendRequestAccepted = 1004,
		FriendRequestReceived = 1005,
		BingoEventMissionRequested = 1006,
		BingoEventMissionAchieved = 1007,
	}

	public enum PuzzleBubbleRecipeRule
	{
		Default = 0,
		Specified = 1,
		DontCreate = 2,
		Template = 3,
	}

	/** <summary>インフォメーションの効果種別</summary> */
	public enum PuzzleEffectType
	{
		/** <summary>効果なし</summary> */
		None = 1,

		/** <summary>残りショット数の上昇</summary> */
		RestShootCount = 2,

		/** <summary>得点の獲得</summary> */
		Score = 3,

		/** <summary>スキルゲージの上昇</summary> */
		SkillGauge = 4,

		/** <summary>コンボゲージの上昇</summary> */
		ComboGauge = 5,

		/** <summary>ショットのバフ付与（攻撃力上昇、射程距離上昇など）</summary> */
		ChangeShotBuff = 6,

		/** <summary>爆弾に変化</summary> */
		Bomb = 7,

		/** <summary>矢印に変化</summary> */
		Arrow = 8,

		/** <summary>特定ターゲット（キャラやアイテムの色・種類・ID）の爆弾に変化</summary> */
		SpecifyTargetBomb = 9,

		/** <summary>同じキャラを消す</summary> */
		SameCharaBreak = 10,

		/** <summary>ショットの方向を変更（右回転的な　キャラの属性に依存するか）</summary> */
		ChangeShotDirection = 11,

		/** <summary>アイテムへの変更　ランダム、同じ色、同じ属性</summary> */
		ChangeItem = 12,

		/** <summary>キャラを分裂させる</summary> */
		FissionChara = 13,

		/** <summary>全て特定のキャラに変化する</summary> */
		ChangeEmptyItemToChara = 14,

		/** <summary>キャラの発生</summary> */
		GenerateChara = 15,

		/** <summary>特定アイテムの特定キャラへの変化</summary> */
		ChangeCharaType = 16,

		/** <summary>ゴムのように引っ張って分裂したキャラが互いに直線状につながる</summary> */
		PullChara = 17,

		/** <summary>単体のキャラを2つのキャラに分裂させる</summary> */
		DuplicateChara = 18,

		/** <summary>アイテムにダメージを与える</summary> */
		DamageToItem = 19,

		/** <summary>発射待ちのキャラを矢印に変更</summary> */
		ChangeBubbleArrow = 20,

		/** <summary>アイテムの生成</summary> */
		GenerateItem = 21,

		/** <summary>指定したキャラのサイズを大きくする</summary> */
		SizeUpChara = 22,

		/** <summary>指定したキャラの座標を下動かす</summary> */
		MoveBubbleForward = 23,

		/** <summary>指定したキャラのフュージョンさせる</summary> */
		FusionBubble = 24
	}

	/** <summary>【遊園地マップ】開始時指示TYPE</summary> */
	public enum PuzzleStartDirectionType
	{
		/** <summary>共通</summary> */
		Common = 1,

		/** <summary>サポートアイテム贈呈時</summary> */
		SupportItem = 2,

		/** <summary>チャンスタイム</summary> */
		ChanceTime = 3,

		/** <summary>アイテム収集指示</summary> */
		CollectItem = 4,

		/** <summary>キャラドロップ指示</summary> */
		DropChara = 5,

		/** <summary>アイテム使用指示</summary> */
		UseItem = 6,

		/** <summary>スキル使用指示</summary> */
		UseSkill = 7,

		/** <summary>コンボ数指示</summary> */
		Combo = 8,
	}

	/** <summary>パズルの攻略を確認する対象のタイプ</summary> */
	public enum PuzzleTargetType
	{
		/** <summary>スキルID</summary> */
		Skill = 1,

		/** <summary>キャラが消えた回数（捕獲できずにロストした回数）</summary> */
		Pop = 2,

		/** <summary>アイテムの使用 by inform effect type</summary> */
		ItemUseByEffect = 3,

		/** <summary>アイテムの使用 by item id</summary> */
		ItemUseById = 4,

		/** <summary>得点</summary> */
		Score = 5,

		/** <summary>バブルの通常捕獲</summary> */
		Bubble = 6,

		/** <summary>キャラの捕獲</summary> */
		Chara = 7,

		/** <summary>影響を受けたギミックのインフォメーション２の effect_type</summary> */
		GimmickEffect = 8,

		/** <summary>ギミックの破壊</summary> */
		GimmickDestroy = 9,

		/** <summary>最大コンボ</summary> */
		TotalCombo = 10,

		/** <summary>ギミック以外の効果で生成されたアイテム </summary> */
		ItemUseByTag = 11,

		/** <summary>削除されたキャラ</summary> */
		CharaTag = 12
	}

	public enum RankingType
	{
		/// <summary>
		/// These members have no explicit numbers, so they are 0, 1 and 2 by position. Inserting a
		/// member shifts Friend and Whole and changes their stored values.
		/// </summary>
		None,
		Friend,
		Whole,
	}

	public enum ReceivableTicketType
	{
		None = 0,    // チケット未設定
		Present = 1,    // プレゼント
		Mission = 2,    // ミッション報酬
		FriendRequest = 3,  // フレンドリクエスト
	}

	/// <summary>
	/// ショットのキャラ同士の衝突をどうかの計算を行う時の振る舞い.<br/>
	/// キャラクターが飛んでいるような時はストップ、キャラ同士の衝突が起こるコンボ中はブレイクなど、状態に応じた挙動を取らせたいので識別IDを管理させている.<br/>
	/// Breakに近い何か、強制的にショットの進行を止めるなどをStopを指定しておけばいいので、ショットの衝突計算を判定しない時はNoneを指定しておくことでこれまでと同様の振る舞いとなる.
	/// </summary>
	public enum ShotCollideReactionType
	{
		/// <summary>
		/// 当たり判定行わず
		/// </summary>
		None = 0,
		/// <summary>
		/// 衝突ストップ
		/// </summary>
		Stop = 1,
		/// <summary>
		/// 衝突ブレイク
		/// </summary>
		Break = 2,
	}

	/// <summary>
	/// Achieved is 0, so an unset sort key sorts by achievement state.
	/// </summary>
	public enum SortType
	{
		/// <summary>
		/// 達成状態
		/// </summary>
		Achieved = 0,
		/// <summary>
		/// 優先度
		/// </summary>
		Priority = 1,
		/// <summary>
		/// ID
		/// </summary>
		Id = 2,
	}

	public enum StageCondition
	{
		/** ロック */
		Lock = 1,
		/** オープン */
		Open = 2
	}

	/** リザルトのタイプ */
	public enum StageResultType
	{
		/** クリア */
		Clear = 1,
		/** ゲームオーバー */
		Fail = 2,
		/** コンティニュー */
		Continue = 3
	}

	/** スタンバイボーナスの対象 */
	public enum StandbyBonusTargetType
	{
		/** 選択したキャラ */
		MyTsum = 1,
		/** 編成メンバー全員 */
		AllMember = 2
	}

	/// <summary>
	/// This has the same numbers as ParentalPasswordState (Unlock 0, Lock 1), but it is a separate
	/// type.
	/// </summary>
	public enum StopperState
	{
		/// <summary>解除中</summary>
		Unlock = 0,
		/// <summary>ロック中</summary>
		Lock = 1
	}

	public enum TicketCheckType
	{
		None = 0,
		Result = 1,
	}

	public enum TicketErrorCode
	{
		RecoverDiscount = 4101,
	}

	/// <summary>
	/// 受信チケット状態
	/// </summary>
	public enum TicketRequestState
	{
		/// <summary>
		/// This shares member names with TicketRequestType. Accepted is 1 in both, but 2 means
		/// Complete here and Received there, so check which type a value belongs to.
		/// </summary>
		Request = 0,  // 受信中
		Accepted = 1, // 受取り完了
		Complete = 2, // 使用済み
	}

	/// <summary>
	/// チケットリクエストのタイプ
	/// </summary>
	public enum TicketRequestType
	{
		Sent = 0,
		Accepted = 1,
		Received = 2,
	}

	public enum TotalPointEventEffectType
	{
		OverridePuzzleIds = 1,
		OverrideBackgroundAsset = 2,
		ChanceTimePuzzleIds = 3,
		OverridePuzzleBubbleTemplates = 4,
		OverridePerformanceCharaIds = 5,
		DirectionBackgroundAsset = 6,
		BgmId = 7,
		StageId = 8,
		InGameBgmId = 9,
	}

	public enum TotalPointEventRewardType
	{
		None = 0,
		Point = 1,
		Challenge = 2,
		Bonus = 3,
	}

	public enum TreasureBannerType
	{
		/// <summary>
		/// Chance 1 and Premium 2 have the same numbers as in TreasureButtonType. Only banners have
		/// Common, and it is 0, the default.
		/// </summary>
		Common = 0,
		Chance = 1,
		Premium = 2
	}

	public enum TreasureButtonType
	{
		Chance = 1,
		Premium = 2
	}

	/** <summary>宝箱キャンペーンに紐づくゲーム種別</summary> */
	public enum TreasureCampaignType
	{
		/// <summary>
		/// All is 0, so an unset campaign type reads as All.
		/// </summary>
		All = 0,
		Normal = 1,
		ScoreAttack = 2,
		Event = 3,
	}

	/** <summary>宝箱のキャラレア度</summary> */
	public enum TreasureCharaRarity
	{
		/** <summary>ブロンズ</summary> */
		Normal = 1,
		/** 虹キャラ **/
		Rainbow = 2,
		SConfirm = 3
	}

	/** <summary>宝箱のコインレア度</summary> */
	public enum TreasureCoinRarity
	{
		/** <summary>小</summary> */
		Small = 1,
		/** <summary>大</summary> */
		Big = 2
	}

	/** <summary>宝箱のレアリティ</summary> */
	public enum TreasureRarity
	{
		/** <summary>確定チャンス</summary> */
		Rarity1 = 1,
		/** STEP5専用レアリティ */
		Rarity2 = 2,
		/** <summary>プレミアム</summary> */
		Rarity3 = 3
	}

	/** <summary>ミニアイテムのレア度</summary> */
	public enum TreasureTicketRarity
	{
		/** <summary>1チケット</summary> */
		TicketOne = 1,
		/** <summary>2チケット</summary> */
		TicketTwo = 2,
		/** <summary>3チケット</summary> */
		TicketThree = 3
	}

	public enum TreasureTicketStatus
	{
		NoUse = 0,
		Used = 1,
		Expired = 2,
	}

	/** <summary>宝箱のタイプ</summary> */
	public enum TreasureType
	{
		/** <summary>キャラ</summary> */
		Chara = 1,
		/** <summary>コイン</summary> */
		Coin = 2,
		/** <summary>ターゲットキャラ</summary> */
		DefinedChara = 3,
		/** <summary>チケット</summary> */
		Ticket = 4,
		/** <summary>ピックアップ確定枠</summary> */
		PickupChara = 5,
		/** <summary>まだだれのものでもない</summary> */
		TutorialChara = 99
	}

	/** <summary>チュートリアルのミッション開始ステータス </summary> */
	public enum TutorialMissionStatus
	{
		/** <summary>該当ミッションはまだ開始していない</summary> */
		None = 0,

		/** <summary>現在のミッション</summary> */
		Now = 1,

		/** <summary>完了したミッション </summary> */
		Complete = 2
	}

	/** <summary>チュートリアルの宝箱開始ステータス </summary> */
	public enum TutorialTreasureStatus
	{
		/** <summary>未開始</summary> */
		None = 0,

		/** <summary>現在のミッション</summary> */
		Now = 1,

		/** <summary>完了したミッション </summary> */
		Complete = 2
	}

	/** <summary>キャラクターのタグ</summary> */
	public enum UserCharaTag
	{
		/** <summary>キャラクターのタグ(なし)</summary> */
		NONE = 0,
		/** <summary>キャラクターのタグ(お気に入り)</summary> */
		Favorite = 1
	}

	/** <summary>クリア状況</summary> */
	public enum UserClearStatus
	{
		/** <summary>未クリア</summary> */
		NotClear = 0,
		/** <summary>クリア</summary> */
		Clear = 1,
	}

	/** <summary>クリア状況</summary> */
	public enum UserLocationStatus
	{
		/** <summary>未クリア</summary> */
		NotClear = 0,
		/** <summary>クリア</summary> */
		Clear = 1,
	}

	/// <summary>
	/// ユーザーがプレゼントを貰ったきっかけの種別
	/// </summary>
	public enum UserPresentActionType
	{
		/// <summary>
		/// These numbers differ from ActionType; MissionAchievement is 1 here but 14 there. A cast
		/// between the two types changes the meaning.
		/// </summary>
		MissionAchievement = 1,
		MissionTutorial = 2,
	}

	/// <summary>
	/// CharaQuestの状態
	/// </summary>
	public enum UserRequestCharaQuestStatus
	{
		/// <summary>要求中</summary>
		Requested = 0,
		/// <summary>完了</summary>
		Complete = 1,
		/// <summary>キャンセル</summary>
		Cancel = 2,
	}

	/// <summary>
	/// レスポンスCharaQuestの状態
	/// </summary>
	public enum UserResponseCharaQuestStatus
	{
		/// <summary>依頼中</summary>
		Responsed = 0,
		/// <summary>完了</summary>
		Complete = 1,
	}

	/// <summary>ユーザーのロール</summary>
	public enum UserRole
	{
		/// <summary>一般</summary>
		Normal = 0,
		/// <summary>運営</summary>
		Debug = 1,
		/// <summary>管理者</summary>
		Admin = 2,
	}

	/// <summary>
	/// ユーザーのステージクリア状況.
	/// </summary>
	public enum UserStageStatus
	{
		/** <summary>遊んでいない</summary> */
		None = 0,
		/** <summary>遊んでる</summary> */
		Start = 1,
		/** <summary>クリア</summary> */
		Complete = 2,
		/** <summary>課金機能を未使用のままリトライ</summary> */
		Retire = 3,
		/** <summary>失敗</summary> */
		Fail = 4,
		/** <summary>エラー時リトライ</summary> */
		Prepare = 5
	}

	/** お客様ステータス */
	public enum UserStatus
	{
		/** 利用中 */
		Active = 1,

		/** 退会 */
		Resigned = 2,

		/// <summary>
		/// アクセス禁止
		/// </summary>
		Banned = 3,
	}

	/** <summary>宝箱の開封ステータス</summary> */
	public enum UserTreasureStatus
	{
		/** <summary>未達成</summary> */
		NotProgress = 0,
		/** <summary>獲得</summary> */
		Accepted = 1,
		/** <summary>削除</summary> */
		UserDelete = 2,
		/** <summary>課金【単発プレミアム】</summary> */
		GoldOpen = 3,
		/** <summary>課金【三点セット】</summary> */
		GoldOpenAll = 4
	}
}
