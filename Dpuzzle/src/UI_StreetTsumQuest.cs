/*
 * A quest panel for one tsum on the street. It moves between four states, and when the player
 * picks a building it reports the finished order to the server, plays a coin effect and closes.
 * SetQuestInfo loads the tsum's user chara and quest, then shows either a countdown (while
 * RemainInterval > 0) or the quest's category description. It then enters MyTsum for the player's
 * own tsum and RequestOrQuest for any other. ChangeState reads quest, so SetQuestInfo must run
 * first. A purchase runs OnExecuteQuest, CompleteRequest, UseCoin, CoinEffectCompleted and
 * CompletedClose, in that order.
 */
using System;
using System.Collections.Generic;
using Brarovik;
using UnityEngine;
using UnityEngine.UI;

public class UI_StreetTsumQuest : UI_TownTsumQuestBase
{
	[SerializeField]
	protected Text resetDesc;

	[Header("Buttons")]
	[SerializeField]
	protected GameObject myTsumButtonRoot;

	[SerializeField]
	protected GameObject buttonsRoot;

	[SerializeField]
	protected Button requestButton;

	[SerializeField]
	protected Button shoppingButton;

	[SerializeField]
	protected Button myTsumShoppingButton;

	[Header("quest tsums")]
	[SerializeField]
	protected UI_StreetQuestTsumList questTsumList;

	/// <summary>
	/// Set by SetQuestInfo from userChara.CharaQuest. ChangeState, CompleteRequest and
	/// UpdateIntervalTime read its interval and category parameters.
	/// </summary>
	protected Dpuzzle.Net.CharaQuest quest;

	protected Dpuzzle.Net.UserChara userChara;

	/// <summary>
	/// True while the quest still has waiting time. Update refreshes the countdown text only while
	/// this holds.
	/// </summary>
	private bool isInterval;

	/// <summary>
	/// The waiting message with the tsum's name filled in. UpdateIntervalTime appends the remaining
	/// time to it on each refresh.
	/// </summary>
	private string intervalBaseText;

	/// <summary>
	/// Stored by the finish-order success callback and used later in CoinEffectCompleted, once the
	/// coin effect is over.
	/// </summary>
	private StreetBuilding targetBuilding;

	/// <summary>
	/// Reset to None by SetQuestInfo. ChangeState uses it to skip repeat transitions and to decide
	/// whether the camera has to tilt back from Quest.
	/// </summary>
	protected UI_StreetTsumQuest.State currentTsumQuestState;

	private const float TiltTime = 0.3f;

	/// <summary>
	/// Title anchor Y used when no countdown is shown. SetQuestInfo chooses between this and the
	/// interval position from isInterval.
	/// </summary>
	private const float DefaultTitlePositionY = -76f;

	private const float IntervalTitlePositionY = -62f;

	/// <summary>
	/// Steps back one level. From Quest it returns to MyTsum or RequestOrQuest, depending on
	/// whether this is the player's own tsum; from those two states it goes to None, which closes
	/// the panel. In None, or when the panel is not Opened, nothing happens and onComplete is never
	/// called.
	/// </summary>
	public void OnBack(Action onComplete)
	{
		if (!IsState(UI_Base.UIState.Opened))
		{
			return;
		}

		switch (currentTsumQuestState)
		{
			case UI_StreetTsumQuest.State.None:
				break;
			case UI_StreetTsumQuest.State.MyTsum:
				ChangeState(UI_StreetTsumQuest.State.None, onComplete);
				break;
			case UI_StreetTsumQuest.State.RequestOrQuest:
				ChangeState(UI_StreetTsumQuest.State.None, onComplete);
				break;
			case UI_StreetTsumQuest.State.Quest:
				if (tsum.CharaId == StreetManager.Tsum.MyTsum.CharaId)
				{
					ChangeState(UI_StreetTsumQuest.State.MyTsum, onComplete);
				}
				else
				{
					ChangeState(UI_StreetTsumQuest.State.RequestOrQuest, onComplete);
				}
				break;
		}
	}

	/// <summary>
	/// Returns without calling onComplete when nextState equals the current state. The state field
	/// is written at the end, synchronously, even though camera tilts finish later, so a second
	/// call made during a tilt already sees the new state. Leaving Quest tilts the camera to a 5°
	/// pitch, and entering Quest tilts it to 9°.
	/// </summary>
	protected void ChangeState(UI_StreetTsumQuest.State nextState, Action onComplete = null)
	{
		if (this.currentTsumQuestState == nextState)
		{
			return;
		}

		switch (nextState)
		{
			case UI_StreetTsumQuest.State.None:
				// None closes the panel outright, and the tsum's default state is restored only
				// after ForceClose completes.
				ForceClose(() =>
				{
					tsum.SetDefaultState();
					onComplete.InvokeIfNotNull();
				});
				break;
			case UI_StreetTsumQuest.State.MyTsum:
				// Hides the building list, item detail and coin display that only Quest uses.
				buildingList.gameObject.SetActiveCheck(false);
				itemNoneTextRoot.gameObject.SetActiveCheck(false);
				itemDetail.gameObject.SetActiveCheck(false);
				if (buttonsRoot != null)
				{
					buttonsRoot.SetActiveCheck(false);
				}
				questTsumList.gameObject.SetActiveCheck(false);
				coinCanvas.enabled = false;
				coinRoot.SetActiveCheck(false);
				if (this.currentTsumQuestState == UI_StreetTsumQuest.State.Quest)
				{
					// Shopping for the player's own tsum is allowed only once no waiting time
					// remains.
					myTsumShoppingButton.interactable = (quest.RemainInterval <= 0);
					// The shield blocks input during the camera tilt and is emptied in the tilt's
					// completion callback.
					Singleton<OutGameUI>.I.Shield.Fill(false, false);
					StreetManager.Player.FixedMove(StreetManager.Camera.Main.transform.position, Quaternion.Euler(5f, 0f, 0f), TiltTime, () =>
					{
						Singleton<OutGameUI>.I.Shield.Empty();
						if (myTsumButtonRoot != null)
						{
							myTsumButtonRoot.SetActiveCheck(true);
						}
						onComplete.InvokeIfNotNull();
					});
				}
				else if (myTsumButtonRoot != null)
				{
					myTsumButtonRoot.SetActiveCheck(true);
					myTsumShoppingButton.interactable = (quest.RemainInterval <= 0);
					onComplete.InvokeIfNotNull();
				}
				break;
			case UI_StreetTsumQuest.State.RequestOrQuest:
				buildingList.gameObject.SetActiveCheck(false);
				itemNoneTextRoot.gameObject.SetActiveCheck(false);
				itemDetail.gameObject.SetActiveCheck(false);
				if (myTsumButtonRoot != null)
				{
					myTsumButtonRoot.SetActiveCheck(false);
				}
				coinCanvas.enabled = false;
				coinRoot.SetActiveCheck(false);
				if (this.currentTsumQuestState == UI_StreetTsumQuest.State.Quest)
				{
					// A request needs fewer than 3 existing request quests and no waiting time;
					// with a Count of 3 the button is disabled.
					requestButton.interactable = (Singleton<StreetManager>.I.RequestCharaQuest.Count < 3 && quest.RemainInterval == 0);
					shoppingButton.interactable = (quest.RemainInterval == 0);
					Singleton<OutGameUI>.I.Shield.Fill(false, false);
					StreetManager.Player.FixedMove(StreetManager.Camera.Main.transform.position, Quaternion.Euler(5f, 0f, 0f), TiltTime, () =>
					{
						Singleton<OutGameUI>.I.Shield.Empty();
						if (buttonsRoot != null)
						{
							buttonsRoot.SetActiveCheck(true);
						}
						questTsumList.gameObject.SetActiveCheck(true);
						// The list is refilled with every current request chara quest each time
						// this state is shown.
						questTsumList.Set(Singleton<StreetManager>.I.RequestCharaQuest.GetAll());
						onComplete.InvokeIfNotNull();
					});
				}
				else
				{
					if (buttonsRoot != null)
					{
						buttonsRoot.SetActiveCheck(true);
					}
					requestButton.interactable = (Singleton<StreetManager>.I.RequestCharaQuest.Count < 3 && quest.RemainInterval == 0);
					shoppingButton.interactable = (quest.RemainInterval == 0);
					questTsumList.gameObject.SetActiveCheck(true);
					questTsumList.Set(Singleton<StreetManager>.I.RequestCharaQuest.GetAll());
					onComplete.InvokeIfNotNull();
				}
				break;
			case UI_StreetTsumQuest.State.Quest:
				if (buttonsRoot != null)
				{
					buttonsRoot.SetActiveCheck(false);
				}
				if (myTsumButtonRoot != null)
				{
					myTsumButtonRoot.SetActiveCheck(false);
				}
				questTsumList.gameObject.SetActiveCheck(false);
				Singleton<OutGameUI>.I.Shield.Fill(false, false);
				// A steeper 9° pitch than the 5° used by the other states. The building list is
				// shown only after the tilt ends.
				StreetManager.Player.FixedMove(StreetManager.Camera.Main.transform.position, Quaternion.Euler(9f, 0f, 0f), TiltTime, () =>
				{
					Singleton<OutGameUI>.I.Shield.Empty();
					buildingList.gameObject.SetActiveCheck(true);
					buildingList.ResetListIndex();
					// The building list is sized by the number of built buildings.
					SetUpShopBuildingList(Singleton<GlobalDataManager>.I.Data.UserBuilding.GetBuildBuildings().Length, null);
					coinCanvas.enabled = true;
					coinRoot.SetActiveCheck(true);
					onComplete.InvokeIfNotNull();
				});
				break;
		}
		// Written before any tilt callback runs, so the callbacks above do not see the old state.
		currentTsumQuestState = nextState;
	}

	/// <summary>
	/// Button entry point for going back. It plays the close sound and then steps back one level.
	/// </summary>
	public void OnBack()
	{
		PlayCloseSE(CloseSE);
		OnBack(null);
	}

	/// <summary>
	/// A repeated click while already in Quest is dropped by ChangeState, apart from the sound.
	/// </summary>
	public void OnClickQuest()
	{
		if (!IsState(UI_Base.UIState.Opened))
		{
			return;
		}
		Brarovik.Singleton<SoundManager>.I.PlaySE(13u, 1f, 1f, false, false);
		ChangeState(UI_StreetTsumQuest.State.Quest, null);
	}

	public void OnClickFriendRequest()
	{
		if (!IsState(UI_Base.UIState.Opened))
		{
			return;
		}
		Brarovik.Singleton<SoundManager>.I.PlaySE(13u, 1f, 1f, false, false);
		// Fetches the friend list first; the request UI opens only if the list comes back
		// non-empty.
		QuestRequestFriendSelect();
	}

	/// <summary>
	/// The escape key behaves like the back button, moving back a single level instead of closing
	/// outright.
	/// </summary>
	public override void EscapeClose()
	{
		OnBack();
	}

	/// <summary>
	/// When the chara is already at max level, a yes/no dialog asks for confirmation. Yes runs
	/// onExecute; No plays the close sound and skips it.
	/// </summary>
	protected override void ComfirmedExecute(Action onExecute)
	{
		if (Singleton<GlobalDataManager>.I.Data.UserChara.Get(tsum.CharaId).IsLevelMax)
		{
			Brarovik.Singleton<CommonUIManager>.I.OpenDialog(Dialog.ButtonType.YesNo, string.Empty, Singleton<Dpuzzle.MessageManager>.I.GetMessage(Dpuzzle.Message.TOWN_TSUM_QUEST_LEVEL_MAX), delegate(Dialog.Result res)
			{
				if (res == Dialog.Result.Yes)
				{
					onExecute();
				}
				else
				{
					PlayCloseSE(CloseSE);
				}
			}, null, null, null, null, null);
		}
		else
		{
			onExecute();
		}
	}

	/// <summary>
	/// Input stays blocked and the state is Closing from this point, so OnBack and the countdown
	/// refresh ignore the panel. Input is released only in CompletedClose. The coin effect costs
	/// buyCount × PurchasePrice, for example 3 × 200 = 600.
	/// </summary>
	protected override void OnExecuteQuest(Dpuzzle.Net.UserBuilding userBuilding, int buyCount)
	{
		StreetManager.Input.Block();
		SetState(UI_Base.UIState.Closing);
		CompleteRequest(userBuilding, buyCount, delegate
		{
			targetBuilding = StreetManager.Building.GetBuildingById(userBuilding.BuildingId);
			UseCoin(buyCount * userBuilding.Now.PurchasePrice);
		});
	}

	/// <summary>
	/// Sends the tsum shopping at the building stored by the finish-order callback, then tears the
	/// panel down.
	/// </summary>
	protected override void CoinEffectCompleted()
	{
		tsum.DoShopping(targetBuilding);
		CompletedClose();
	}

	/// <summary>
	/// Calls the finish-order API for this chara, building and count. On success it updates local
	/// user, parade and tutorial data, hands the results to the tsum for display, and then calls
	/// onComplete.
	/// </summary>
	private void CompleteRequest(Dpuzzle.Net.UserBuilding userBuilding, int buyCount, Action onComplete)
	{
		Dpuzzle.Net.CharaQuestFinishOrderApi charaQuestFinishOrderApi = new Dpuzzle.Net.CharaQuestFinishOrderApi();
		charaQuestFinishOrderApi.Param.UserCharaId = userChara.Id;
		charaQuestFinishOrderApi.Param.BuildingId = userBuilding.BuildingId;
		charaQuestFinishOrderApi.Param.BuyCount = buyCount;
		// Each shield fill and loading count added here is undone in onComplete.
		charaQuestFinishOrderApi.onBeforeSend = delegate
		{
			Singleton<OutGameUI>.I.Shield.Fill(false, false);
			Singleton<CommonUIManager>.I.SimpleLoading.AddShowCount(true);
		};
		charaQuestFinishOrderApi.onComplete = delegate
		{
			Singleton<OutGameUI>.I.Shield.Empty();
			Singleton<CommonUIManager>.I.SimpleLoading.SubShowCount();
		};
		charaQuestFinishOrderApi.onSuccess = delegate(Dpuzzle.Net.CharaQuestFinishOrderResponse res)
		{
			Dpuzzle.Net.User user = Singleton<GlobalDataManager>.I.Data.GetUser();
			// The coins spent are the stored balance minus the server's new balance, for example
			// 1000 − 400 = 600. The difference is taken before SaveUser stores the response user.
			int price = user.Coin - res.User.Coin;
			InstanceBase<TalkingDataLogic>.Instance.SetExchange(TalkingDataLogic.EventName.consume, TalkingDataLogic.ItemName.Coin, price, TalkingDataLogic.ItemName.StreetExpItem, buyCount);
			Singleton<GlobalDataManager>.I.Data.SaveUser(res.User);
			Singleton<GlobalDataManager>.I.Data.UserParadePoint = res.UserParadePoint;
			Singleton<Dpuzzle.TutorialManager>.I.SetTutorialStep(res.TutorialStep);
			Singleton<Dpuzzle.TutorialManager>.I.CheckAndPlayParadeTutorial();

			// Counts how many of the quest's nonzero category parameters match any of the
			// building's three categories. For example, params 5, 8, 0 against categories 5, 2, 9
			// give 1.
			int matchCount = 0;

			if (quest.QuestParam1 > 0)
			{
				if (quest.QuestParam1 == userBuilding.Category1.Id ||
					quest.QuestParam1 == userBuilding.Category2.Id ||
					quest.QuestParam1 == userBuilding.Category3.Id)
				{
					matchCount++;
				}
			}
			if (quest.QuestParam2 > 0)
			{
				if (quest.QuestParam2 == userBuilding.Category1.Id ||
					quest.QuestParam2 == userBuilding.Category2.Id ||
					quest.QuestParam2 == userBuilding.Category3.Id)
				{
					matchCount++;
				}
			}
			if (quest.QuestParam3 > 0)
			{
				if (quest.QuestParam3 == userBuilding.Category1.Id ||
					quest.QuestParam3 == userBuilding.Category2.Id ||
					quest.QuestParam3 == userBuilding.Category3.Id)
				{
					matchCount++;
				}
			}

			// The tsum holds these results for its shopping display.
			tsum.addExp = res.AddExp;
			tsum.paradePoint = res.AddParadePoint;
			// The previous level comes from the cached userChara; the response's chara is only
			// saved at the end of this callback.
			tsum.prevLevel = userChara.Level;
			tsum.nextLevel = res.UserChara.Level;
			tsum.matchPoint = matchCount;

			// 獲得した表情画像を取得するために、played_levelではなくnext_levelを使う
			List<CharaModelFaceType> faceTypes = TsumPauseGetDialog.GetFaceTypes(userChara.CharaId, userChara.Level, res.UserChara.Level);
			if(faceTypes.Count > 0)
			{
				for(int i = 0; i < faceTypes.Count; i++)
				{
					GlobalDataManager.I.photoStudioSaveData.GetFace(userChara.CharaId, faceTypes[i]);
				}
			}

			// Saving the chara and calling onComplete come last, after every value above has been
			// read from the old data.
			Singleton<GlobalDataManager>.I.Data.UserChara.Save(res.UserChara);
			onComplete();
		};
		Singleton<Dpuzzle.Net.NetworkManager>.I.Request(charaQuestFinishOrderApi);
	}

	/// <summary>
	/// Hides the panel's parts and destroys the building list. It then shows the tsum again and
	/// removes the blur. Only after FocusEnd finishes is input unblocked and the panel closed.
	/// </summary>
	private void CompletedClose()
	{
		itemDetail.gameObject.SetActiveCheck(false);
		coinRoot.SetActiveCheck(false);
		selectCursorRect.gameObject.SetActiveCheck(false);
		tsumExpRoot.gameObject.SetActiveCheck(false);
		HideWindow();
		DestroyBuildingList();
		StreetManager.Tsum.SetTsumShow(tsum);
		StreetManager.Camera.HideBlur(delegate
		{
			tsum.SetTsumBlurLayer();
		});
		FocusEnd(delegate
		{
			StreetManager.Input.BlockEnd();
			Close(null, false);
		});
	}

	/// <summary>
	/// After the friend list loads, opens the quest request UI for this tsum and starts the
	/// friend-order tutorial if the tutorial manager exists.
	/// </summary>
	private void QuestRequestFriendSelect()
	{
		RequestFriendData(delegate(Dpuzzle.Net.Friend[] friends)
		{
			StreetManager.UI.QuestRequest.SetUpOpen(tsum.CharaId, friends);
			if (Brarovik.Singleton<Dpuzzle.TutorialManager>.IsValid())
			{
				StartCoroutine(Singleton<Dpuzzle.TutorialManager>.I.StartFriendOrderPartTutorial());
			}
		});
	}

	/// <summary>
	/// Friend campaigns are saved on every success. onComplete runs only with at least one friend;
	/// otherwise a dialog offers to go to friend creation instead.
	/// </summary>
	private void RequestFriendData(Action<Dpuzzle.Net.Friend[]> onComplete)
	{
		Dpuzzle.Net.FriendListApi friendListApi = new Dpuzzle.Net.FriendListApi();
		friendListApi.onBeforeSend = delegate
		{
			Singleton<OutGameUI>.I.Shield.Fill(false, false);
			Singleton<CommonUIManager>.I.SimpleLoading.AddShowCount(true);
		};
		friendListApi.onComplete = delegate
		{
			Singleton<OutGameUI>.I.Shield.Empty();
			Singleton<CommonUIManager>.I.SimpleLoading.SubShowCount();
		};
		friendListApi.onSuccess = delegate(Dpuzzle.Net.FriendListResponse res)
		{
			Singleton<GlobalDataManager>.I.Data.FriendCampaign.Save(res.FriendCampaigns);
			if (res.Friends.Length > 0)
			{
				onComplete(res.Friends);
			}
			else
			{
				string message = Singleton<Dpuzzle.MessageManager>.I.GetMessage(Dpuzzle.Message.FRIEND_NOT_ENOUGH);
				Brarovik.Singleton<CommonUIManager>.I.OpenDialog(Dialog.ButtonType.YesNo, string.Empty, message, delegate(Dialog.Result result)
				{
					if (result == Dialog.Result.Yes)
					{
						PlayOpenSE(13u);
						// Steps the panel back one state and opens the friend creation window only
						// once that step completes.
						OnBack(delegate
						{
							if (Singleton<OutGameUI>.IsValid())
							{
								Singleton<OutGameUI>.I.Footer.OpenFriendMenu(UIFriendWindow.State.FriendCreateWindow);
							}
						});
					}
					else
					{
						PlayCloseSE(CloseSE);
					}
				}, null, null, null, null, null);
			}
		};
		Singleton<Dpuzzle.Net.NetworkManager>.I.Request(friendListApi);
	}

	public void GoingOutFriend()
	{
		// Like CompletedClose, but the state is set to Closing first, and the building list, item
		// detail, coins and cursor are left alone.
		SetState(UI_Base.UIState.Closing);
		tsum.DoGoingOutFriend();
		this.tsumExpRoot.gameObject.SetActiveCheck(false);
		HideWindow();
		StreetManager.Tsum.SetTsumShow(tsum);
		StreetManager.Camera.HideBlur(delegate
		{
			tsum.SetTsumBlurLayer();
		});
		FocusEnd(delegate
		{
			StreetManager.Input.BlockEnd();
			Close(null, false);
		});
	}

	/// <summary>
	/// Setting the state to None first means the ChangeState at the end always runs, since MyTsum
	/// and RequestOrQuest differ from None. It also takes the no-tilt branch.
	/// </summary>
	protected override void SetQuestInfo()
	{
		itemDetail.ItemLimit = StreetManager.CharaQuestItemCount;
		currentTsumQuestState = UI_StreetTsumQuest.State.None;
		userChara = Singleton<GlobalDataManager>.I.Data.UserChara.Get(tsum.CharaId);
		quest = userChara.CharaQuest;
		// While waiting, the description is replaced by the countdown and the category list is not
		// shown.
		if (quest.RemainInterval > 0)
		{
			this.isInterval = true;
			this.intervalBaseText = string.Format(Singleton<Dpuzzle.MessageManager>.I.GetMessage(Dpuzzle.Message.TOWN_TSUM_QUEST_BUY_ITEM_SATISFACTION), tsum.Chara.Name);
			this.UpdateIntervalTime();
		}
		else
		{
			this.isInterval = false;
			// Collects up to 3 category ids, skipping any parameter that is 0 or below.
			List<int> categoryIds = new List<int>(3);
			if (quest.QuestParam1 > 0)
			{
				categoryIds.Add(quest.QuestParam1);
			}
			if (quest.QuestParam2 > 0)
			{
				categoryIds.Add(quest.QuestParam2);
			}
			if (quest.QuestParam3 > 0)
			{
				categoryIds.Add(quest.QuestParam3);
			}
			this.SetDescription(quest.Desc, categoryIds);
		}
		// Positions the title and the reset description for the chosen mode.
		title.rectTransform.SetAnchoredPositionY(isInterval ? IntervalTitlePositionY : DefaultTitlePositionY);
		resetDesc.enabled = this.isInterval;
		SetName(Dpuzzle.Utility.ReplaceNewLineTag(tsum.Chara.DisplayName));
		SetRarity(tsum.Chara.Rarity);
		this.SetLevel(userChara.Level, userChara.IsLevelMax);
		SetExpGauge(userChara.ExpProgressRate);
		if (tsum.CharaId == StreetManager.Tsum.MyTsum.CharaId)
		{
			ChangeState(UI_StreetTsumQuest.State.MyTsum, null);
		}
		else
		{
			ChangeState(UI_StreetTsumQuest.State.RequestOrQuest, null);
		}
	}

	/// <summary>
	/// Re-reads RemainInterval in seconds on each call. It shows whole minutes once 60 or more
	/// remain (125 gives 2) and seconds below that (45 gives 45).
	/// </summary>
	private void UpdateIntervalTime()
	{
		string description = intervalBaseText;
		int remainInterval = quest.RemainInterval;
		string waitText = string.Empty;
		int minutes = remainInterval / 60;
		if (minutes > 0)
		{
			waitText = string.Format(Singleton<Dpuzzle.MessageManager>.I.GetMessage(Dpuzzle.Message.COMMON_TIME_MINUTE), minutes);
		}
		else if (remainInterval > 0)
		{
			waitText = string.Format(Singleton<Dpuzzle.MessageManager>.I.GetMessage(Dpuzzle.Message.COMMON_TIME_SECOND), remainInterval);
		}
		else
		{
			// With no time left the whole panel is rebuilt. That recomputes isInterval, which
			// stops further refreshes once the interval reads 0.
			SetQuestInfo();
			return;
		}
		waitText = string.Format(Singleton<Dpuzzle.MessageManager>.I.GetMessage(Dpuzzle.Message.TOWN_TSUM_QUEST_BUY_ITEM_WAIT), waitText);
		// The wait text is appended at a smaller rich-text size after the base message.
		description = string.Format("{0}<size=22>{1}</size>", description, waitText);
		SetDescription(description);
	}

	/// <summary>
	/// The countdown refreshes each frame only while waiting, while the panel is Opened, and while
	/// street time checks are not stopped.
	/// </summary>
	protected override void Update()
	{
		base.Update();
		if (isInterval && IsState(UI_Base.UIState.Opened) && !Singleton<StreetManager>.I.StreetTimeCheckStop)
		{
			UpdateIntervalTime();
		}
	}

	/// <summary>
	/// None means the panel is closing, MyTsum shows the player's own tsum buttons, RequestOrQuest
	/// shows another tsum's buttons, and Quest shows the building purchase list.
	/// </summary>
	public enum State
	{
		None,
		MyTsum,
		RequestOrQuest,
		Quest
	}
}
