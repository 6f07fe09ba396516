/*
 * Holds one timed step of a skill as serialized data (a time, an event kind and string arguments)
 * and turns it into a runnable action. DecodeAction must run first. It picks a concrete action
 * class from the kind, handing it the arguments and, for many kinds, the skill level. It stores
 * that action in a field that is not serialized. PlayAction then passes a player to that action,
 * and does nothing if no action was built.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dpuzzle.Skill
{
    [Serializable]
    public class Note
    {
        /// <summary>
        /// Numbering starts at 1, so default(EventType), which is 0, names no member and matches no
        /// case in DecodeAction; a note left with the default type never gets an action. Serialized
        /// notes store these values as integers, so inserting or reordering members changes the
        /// meaning of saved data.
        /// </summary>
        public enum EventType
        {
            StageFade = 1, // フェードイン・フェードアウト
            ParticleEffect, // 指定レイヤーにパーティクル
            SoundEffect, // SE再生
            ShooterBuff, // シューター（赤ボールの発射場所）にバフ
            SelectRect, // 矩形選択
            SelectCircle, // 円形選択
            SelectDoughnut, // ドーナツ型選択
            SelectRandom, // ランダム選択
            BreakSelected, // 選択中のキャラを消す
            ChangeSelected, // 選択中のキャラをx属性に変える
            SizeUpSelected, // 選択中のキャラの大きさをx倍にする
            GenerateGimmick, // (未実装)ギミック生成
            AttachEffectSelected, // 選択中オブジェクトエフェクト追加
            ShotEffect, // 発射エフェクト
            LaunchPadEffect, // バトルキャラ（発射台）エフェクト
            MoveToSelected, // 指定方向・点へ移動
            AddCharaOnSelected, // 選択中に追加
            SelectChara, // ギミック・x属性選択
            ChangeLaunchPadChara, // バトルキャラ（発射台）の属性変更
            ChangeNextWaitChara, // 赤ボールの属性変更
            AddFirstFeedChara, // テーブルの最初付近に追加
            ChangeDecreaseComboExpire, // コンボ減少したときにさらにコンボ減少
            ShortChain, // チェーン数合わせを行う
            AddCombo, // コンボ加算
            ExtendComboExpireTime, // コンボ失効を延長
            CheckSpawn, // キャラ配置チェック
            AddChara, // キャラ追加
            SelectItem, // アイテム選択
            SelectCircleFromSelected, // pointed位置を中心にx*y
            SelectRandomCharaInCircle,  // 選択中のキャラからランダム
            RandomlyChangeSelected, // ランダムに属性変更
            AddCharaRandomly, // ランダムでキャラを増やす
            BgmVolumeFade, // BGM音量フェード
        }

        [SerializeField]
        private float time = default(float);

        [SerializeField]
        private EventType type = default(EventType);

        /// <summary>
        /// Handed unchanged to the action class chosen by type, so how many strings are needed and
        /// what they mean depends on type.
        /// </summary>
        [SerializeField]
        private List<string> args = null;

        /// <summary>
        /// Not marked for serialization, so it stays null after loading or copying until
        /// DecodeAction fills it.
        /// </summary>
        private Action action = null;

        /// <summary>
        /// Copies the serialized fields but not the action, so the copy must be decoded again
        /// before it can play. The args list is assigned by reference, so both notes share one list
        /// and a change to its items shows in both.
        /// </summary>
        public Note(Note original)
        {
            time = original.time;
            type = original.type;
            args = original.args;
        }
        public float Time { get { return time; } }
        public EventType Type { get { return type; } }
        public List<string> Args { get { return args; } }
        public Action Action { get { return action; } }

        /// <summary>
        /// Builds the action for type; calling it again replaces the earlier action. skillLevel is
        /// passed only to the kinds whose constructor takes it. sequence is read only for
        /// ParticleEffect and AttachEffectSelected, which receive its EffectAssetPath.
        /// </summary>
        public void DecodeAction(Sequence sequence, int skillLevel)
        {
            // A value with no case here, such as 0, falls through without touching action.
            switch (type)
            {
                case EventType.StageFade:
                    action = new StageFadeAction(args);
                    break;
                case EventType.ParticleEffect:
                    action = new ParticleEffectAction(args, sequence.EffectAssetPath, skillLevel);
                    break;
                case EventType.SoundEffect:
                    action = new SoundEffectAction(args);
                    break;
                case EventType.ShooterBuff:
                    action = new ShooterBuffAction(args, skillLevel);
                    break;
                // SelectRect, SelectDoughnut, SelectRandom and GenerateGimmick build nothing and
                // leave action as it was: null if no earlier decode set it, in which case
                // PlayAction skips the note.
                case EventType.SelectRect:
                    break;
                case EventType.SelectCircle:
                    action = new SelectCircleAction(args, skillLevel);
                    break;
                case EventType.SelectDoughnut:
                    break;
                case EventType.SelectRandom:
                    break;
                case EventType.SelectCircleFromSelected:
                    action = new SelectCircleFromSelectedAction(args, skillLevel);
                    break;

                case EventType.SelectRandomCharaInCircle:
                    action = new SelectRandomCharaInCircleAction(args, skillLevel);
                    break;

                case EventType.BreakSelected:
                    action = new BreakSelectedAction(args, skillLevel);
                    break;
                case EventType.ChangeSelected:
                    action = new ChangeSelectedAction(args, skillLevel);
                    break;
                case EventType.SizeUpSelected:
                    action = new SizeUpSelectedAction(args);
                    break;
                case EventType.GenerateGimmick:
                    break;
                case EventType.AttachEffectSelected:
                    action = new AttachEffectSelectedAction(args, sequence.EffectAssetPath, skillLevel);
                    break;
                case EventType.ShotEffect:
                    action = new ShotEffectAction(args, skillLevel);
                    break;
                case EventType.LaunchPadEffect:
                    action = new LaunchPadEffectAction(args, skillLevel);
                    break;
                case EventType.MoveToSelected:
                    action = new MoveToSelectedAction(args, skillLevel);
                    break;
                case EventType.AddCharaOnSelected:
                    action = new AddCharaOnSelectedAction(args, skillLevel);
                    break;
                case EventType.SelectChara:
                    action = new SelectCharaAction(args, skillLevel);
                    break;
                case EventType.ChangeLaunchPadChara:
                    action = new ChangeLaunchPadCharaAction(args);
                    break;
                case EventType.ChangeNextWaitChara:
                    action = new ChangeNextWaitCharaAction(args);
                    break;
                case EventType.AddFirstFeedChara:
                    action = new AddFirstFeedCharaAction(args);
                    break;
                case EventType.ChangeDecreaseComboExpire:
                    action = new ChangeDecreaseComboExpireAction(args, skillLevel);
                    break;
                case EventType.ShortChain:
                    action = new ShortChainAction(args);
                    break;
                case EventType.AddCombo:
                    action = new AddComboAction(args, skillLevel);
                    break;
                case EventType.ExtendComboExpireTime:
                    action = new ExtendComboExpireTimeAction(args, skillLevel);
                    break;
                case EventType.CheckSpawn:
                    // CheckSpawn is the only built kind whose action takes neither args nor the
                    // skill level.
                    action = new CheckSpawnAction();
                    break;
                case EventType.AddChara:
                    action = new AddCharaAction(args, skillLevel);
                    break;
                case EventType.SelectItem:
                    action = new SelectItemAction(args, skillLevel);
                    break;

                case EventType.AddCharaRandomly:
                    action = new AddCharaRandomlyAction(args, skillLevel);
                    break;

                case EventType.RandomlyChangeSelected:
                    action = new RandomlyChangeSelectedAction(args, skillLevel);
                    break;

                case Note.EventType.BgmVolumeFade:
                    action = new BgmVolumeFadeAction(args);
                    break;
            }
        }

        /// <summary>
        /// Forwards player to the decoded action's Play. Call it after DecodeAction, since before
        /// that (or on a fresh copy) action is null and the call returns without effect.
        /// </summary>
        public void PlayAction(IAction player)
        {
            if (action == null)
            {
                return;
            }

            action.Play(player);
        }
    }
}
