/*
 * Declares the shared vocabulary for scripted tutorial steps. InstructionType names every kind of
 * step a tutorial can issue. DealTutorialExceptionType names ways of handling an exception case,
 * from showing a debug log to forcing the tutorial to end. Two one-member interfaces let a type
 * report a bool interrupt flag or an int id. Nothing here holds state or runs logic, and each enum
 * member after None takes an implicit value one higher than the member before it, so the
 * declaration order is also the numbering.
 */
namespace Dpuzzle
{
    /// <summary>
    /// None is 0, so a field of this type left at its default means no handling. The rest count up
    /// from there: ShowDebugLog is 1, ForceEndTutorial is 2, and so on up to
    /// ForceEndTutorialAndGoTitleTreasure at 5. Inserting a member mid-list renumbers every member
    /// after it.
    /// </summary>
    public enum DealTutorialExceptionType
    {
        None = 0,
        ShowDebugLog,
        ForceEndTutorial,
        ForceEndTutorialWithDialog,
        ForceEndTutorialAndGoTitle,
        ForceEndTutorialAndGoTitleTreasure,
    }

    /// <summary>
    /// Asks only for a getter, so an implementer may compute InterruptFlag on each read or back it
    /// with a field, and nothing in the interface lets callers set it.
    /// </summary>
    public interface ITutorialInterruptFlag
    {
        bool InterruptFlag { get; }
    }

    /// <summary>
    /// GetId is a read-only int property despite its method-like name, so it is read as x.GetId
    /// with no parentheses. UniqueIdMarkerInterface, by contrast, declares GetId() as a method, so
    /// the two are satisfied by different kinds of member.
    /// </summary>
    public interface IUniqueIdCheck
    {
        int GetId { get; }
    }

	/// <summary>
	/// None is 0, so a default-initialized instruction field reads as no instruction. Blank lines
	/// and comments don't affect numbering, so values run on unbroken: WaitSeconds is 1,
	/// SetTutorialException is 2, and WaitOpenDialog is 15 after the first gap. Adding, removing or
	/// moving any member shifts every later value, so numbers stored or sent elsewhere would then
	/// map to different members, and only the member names stay stable.
	/// </summary>
	public enum InstructionType
    {
        None = 0,

        WaitSeconds,            //指定した秒数タップを止める
        SetTutorialException,   //ベルの召喚など、エラーの時どうするか登録
        UnsetTutorialException, //ベルの召喚チュートリアルが終わったので例外ベル作らなくて良いよって登録を解除
        SetMissionTutorialStatus,//ミッションリザルトチュートリアル状態。例外発生操作値をいじる(ここはリトライしても登録されないので解除処理なし)
        SetTutorialGachaFlag, //チュートリアルいじるから玉の状態変わっても受取れないから無視してねって予防線はる
        ChangeSceneEventTopToMap,//ライブイベントトップからマップへ
        SetFreeLotteryGachaMarker, //ライブイベントの無料ガチャだけ受取れるよ予防線
        WaitChangeStateGachaDirection,  //ガチャ演出中待ち
        WaitSceneChange,    //指定したシーンに遷移するまで待つ
        WaitMapState,       //指定したマップの状態になるまで待つ
        WaitClickMarker,    //指定したデータのタップを待ち自動タップする
        WaitClickMarkers,
        WaitRegistMarker,   //指定したデータのマーカーが登録されるまで待つ
        WaitPerformance,    //演出の終了を待つ

        WaitOpenDialog,     //指定タイプのダイアログが開くまでタップを止め、開いたら自動でタップする
        WaitCloseDialog,    //指定タイプのダイアログが閉まるまでタップを止め、閉まったら自動でタップする

        WaitOpenMyTsumMenu, //特定のツムメニューをあけるまで待つ
        WaitExceptionClickMarker,//ライブイベントの例外マーカーをタップ

        WaitOpenMissionItemReceivedDialog,  //ミッションアイテム受取ダイアログが開くまで待つ
        WaitCloseMissionItemReceivedDialog, //ミッションアイテム受取ダイアログが閉じるまで待つ

        CheckSceneInterruptInstruction, //指定したシーンだったらandinstructionのスタックをクリア
        CheckMapStateInterruptInstruction,
        CheckTutorialTreasureInterrupt,
        CheckTreasureWindowInterrupt,
        CheckOutGameUIPanelInterrupt,
        CheckMyTsumInterrupt,
        CheckPrefsInterrupt,
        CheckFriendBadgeInterrupt,
        CheckTicketCountInterrupt,

        CheckInterruptFlagInstruction, //チュートリアル実行条件判定
        CheckUniqueIdInterruptFlagInstruction,//ID指定

        MissionReceiveInterrupt,// 受け取れるミッションがあれば、同フレームで実行→前に戻って処理を続行

        WaitFriendWindowStatusInterrupt,//フレンドウインドウの状態チェック
        FriendGoOutInterrupt,//フレンドごはんだぞ
        FriendOrderQuestInterrupt,//フレンドお手伝い引受し

        /// <summary>
        /// Counting on from None, InterruptInstructions is 36 and AddInstructions is 37. Unlike the
        /// conditional Check...Interrupt members above, whose first note ties clearing to a scene
        /// match, these two carry no condition of their own.
        /// </summary>
        InterruptInstructions,  //instructionのスタックをクリア
        AddInstructions,        //instructionのスタックを追加

        LoadCPK,                //CPKを読み込んでおく
        UnloadCPK,              //CPKのキャッシュを開放

        ShowGuideDialogBase,    //吹き出し
        ShowGuideDialog,        //テキストだけ
        ShowGuideDialogFormat,  //吹き出し2種類目
        ShowGuideDialogPrefab,  //プレハブを読み込んで中身がDialogTypeのやつ表示
        ShowGuideCustomDialogPrefab, //プレハブを読み込んで中身がTutorialDialogのやつ表示
        WaitGuideDialogHide,    //ガイドダイアログ画像が消えるまで待つ
        PlayGuideDialogMovie,   //ガイドダイアログ動画再生
        SetDialogTextTutorialTsum,  //ハデスチュートリアルツムくんのセリフ設定
        OpenTreasureWindowInstruction,//宝箱開け窓開く
        ClosePresentWindow,           //プレゼント開け窓閉じる
        CloseOutgameMenu,             //アウトゲムメニュー(ツムかファミリアがメニュー開いちゃったら)閉じる

        ShowGuideComment,       //ガイドコメント開く
        CloseGuideComment,      //ガイドコメント閉じる

        CloseEventAttractionTop,

        ShowCursor,             //カーソル出す
        ShowCursorSetScale,     //カーソルの大きさ指定して出す
        ShowDragCursor,         //ドラッグカーソル出す

        MapTrackShowCursor,     //UIマップボードだけ初期化がマップ初期化より後になるのでトラックさせる。

        HideCursor,             //カーソル消す
        HideCursorClaster,      //カーソル消す
        SetCursorUIReferenceCamera,//カーソルを座標までもっていく
        SetMarkerCursorTracking,   //マーカーにカーソルをトラッキング
        SetPickUpTransformTracking,   //指定したtransformにマーカーをトラッキング
        SetCursorUICameraOutGameFront,
        SetCursorReferenceCameraStreetMain,
        SetCursorReferenceCameraParadeMain,
        SetCursorReferenceCameraCollectionRoomMain,
        SetCursorReferenceCameraDecoViewerMain,

        ShowSpotLight,          //スポットライトを出す
        HideSpotLight,          //スポットライトを消す
        SpotLightTrackPickupTransform,

        ShowTsumPageMyTsumWindow,//マイツムでツムページを開く

        MapTrackShowSpotLight,  //UIボード初期化がマップの後に置かれたので

        SetSpotLightUICameraOutGameFront,//カメラセット

        LockUI,                 //特定レイヤーの下部ボタンをロックする
        UnLockUI,               //特定レイヤーの下部ボタンのロックを解除する
        AllLockUI,              //下部タブロック
        UnLockAllUI,            //下部タブ解除
        UnLockUIUnique,         //Groupごとのロック解除。解除してなくてもロックする
        WaitMaskFade,           //タップ防止のマスクのフェード終了待ち

        ResetMarkerClick,       //マーカータップ無効化チェック毎回リセットする。

        ShowBlackScreen,        //ブラック画面チュートリアルのやつ
        HideBlackScreen,        //それの終了

        OutGameCloseShield,     //アウトゲムのバックグランドを干渉できないように
        OutGameOpenShield,      //もとに戻す

        MenuTrackShowCursorSetScale,

        MenuTrackCursorClasterSetScale,

        SetFadeNowGuideDialog,  //目立たせたいダイアログ上げて目立たせて下げてフェードして消す。
        MoveNowGuideComment,    //雑にコメント位置移動させたいとき

        StreetTsumPoint,        //この子にタップ防止セットするからそれ習熟権ツムかいて
        StreetTsumPointAll,     //全員にやるなら使う。
        StreetTsumFocus,        //ツムフォーカスのタイプ指定

        StreetHideTsum,         //ツムかくす
        StreetShowTsum,         //しめす
        StreetShowAllTsum,      //omakase

        StreetWaitTsumQuestState,//タスクの状態が受け取れるに

        StreetTsumMarkerUnLock,  //ツムのリザルトウィンドがマーカー連打防止でロックされているのでマーカー毎解除して連打できるように
        StreetTsumMarkerLock,    //新規、チュートリアルの都合上再ロックしなければいけない。

        WaitStreetTsumQuestExecutable,//tsumのやっちゃっていいよ待ち

        /// <summary>
        /// 指定したツムが指定した状態になるまで待つ
        /// </summary>
        StreetWaitTsumState,
        /// <summary>
        /// 指定したツムが指定した状態以外になるまで待つ
        /// </summary>
        StreetWaitTsumStateChange,
        /// <summary>
        /// 任意でスタック
        /// 指定したツムがお散歩中状態になるまで待つ
        /// 任意でスタック
        /// </summary>
        WaitStreetTsumShoppingWalk,

        CheckExsitsTsumInStreet,

        SetInstructionFlag,//instructionの実行結果で次のinstructionを実行するか否かを決定させる。

        StreetWaitChangeStateTsumList,//tsumが指定したリストに入るまで待つ。
        HideOtherTsum,//指定したタイプ以外のツムを消したいときに。

        StreetTsumMarkerUnLockTsumType,
        StreetMarkerFocus,      //ストリートに結果待ちツムが実装されたので、そういうアレ。
        StreetUniqueMarkerFocus,//ツムIDを指定して動かしたいとき。

        ShowCursorNowStageIcon, //ストリートのマップマーカー

        WaitCreateStreet, //ストリート生成まで
        StreetCameraMoveStop,   //カメラ移動ストップ
        StreetCameraMoveStart,  //カメラ移動開始

        BlockerEnable,
        BlockerDisable,
        WaitIsBlockerEnable,//blockerが一つも存在しなかったら

        SetFreeClearFrinedQuest,//フレンドのクエスト置場で報酬受け取りを無料にします。

        StreetCameraTrackingTsum,//カメラトラックのツム指定。
        EndStreetCameraTrackingTsum,//カメラトラックのツム解除。

        SetStreetBackGroundCollider,//背景等にあるタップオブジェクトをタップできなくするかしないか。

        ParadeWaitExistBubbleAmount, //バトルのみ。バブルオブジェクトが指定した数より多いならtrueそれ以外はfalse

        WaitParadeStartButtonInteractive,   //バトルで挑戦する待機

        WaitCreateCollectionRoom,           //特殊相談窓までまつ
        WaitCollectionRoomInputEnable,      //もろもろアニメーションおわった？

		DisableCollectionRoomCameraMove,    //カメラ移動させないといかんとき。
        EnableCollectionRoomCameraMove,     //もろもろアニメーションのため

		UnlockCollectionRoomRewardTsumMarker,//コレ相見積もり
        PointCollectionRoomRewardTsum,      //コレ相談の報酬ペイント
        WaitClickCollectionRoomRewardTsum,  //報酬受け取るまで待つ
        
        WaitCreateDecoViewer,               //デコビューアー生成まち
        WaitDecoViewerInputEnable,          //じかん待ち

        DisableDecoViewerCameraMove,        //カメラ動かしちゃだめ
        EnableDecoViewerCameraMove,         //もろもろ遷移のために

        /// <summary>
        /// Pause and Resume, like the Show/Hide, Lock/UnLock, Enable/Disable and Stop/Start pairs
        /// throughout, are separate members, so reversing a step is its own instruction rather than
        /// a flag on the first one.
        /// </summary>
        Pause,                              //ポーズ
        Resume,

        WaitIsChoiceMode,                   //バトルデコのパスチェンジ発動直前まち
        WaitCompleteShowStartSignal,        //スタートシグナルのアニメーションおわった？
        IngameWaitCombo,                    //コンボng
        IngameWaitAppearItemBubble,         //しゅうアイテムが出たらfalse
        IngamePickUpBubbleByIndex,          //indexを指定して受け取る
        IngamePickUpForBubbleId,            //IDを指定して受け取る
        IngameWaitAppearItemBubbleForId,    //IDを指定して待つ

        OutGameTreasureLottery,             //宝箱内容物抽選
        WaitOutGameTreasureLottery,         //宝箱処理おわった？

        IngamePickUpBubble,                 //どのバブルでも受け取る
        IngameWaitSkillGaugeMax,            //スキルゲージみたす
        IngameWaitUseSkill,                 //使われるまで待つ
        IngameWaitPlayingSkill,             //スキル使われた後のアニメーションおわるまで待つ的な

        SetLimitationIngameInput,           //インゲームのコンボのゲージで張り付いてほしいのでタイムコントロールする。
        /// <summary>
        /// GuideEventHardUnlock is the last member, so appending new members after it gives them
        /// the next values and leaves every existing value unchanged, which inserting anywhere
        /// above would not.
        /// </summary>
        GuideEventHardUnlock,               //EventHardをInactiveからActiveにする
    }
}
