/*
 * Decides which bubbles and gimmicks count as physics targets, using a filter built once in a
 * constructor and then queried per object. The parameterless constructor accepts every bubble and
 * gimmick, while the string constructor starts with nothing accepted and enables filters from
 * comma-separated actions. The IsInclude overloads all read the same fields: a character or item
 * bubble passes if everything is accepted, if its bubble type is listed, or if its id is listed,
 * while gimmicks pass only under the accept-all flag. A separate exclude list of GameObjects is
 * kept by AddExcludeObject and RemoveExcludeObject and checked on its own by IsExludeObject.
 */
using System.Collections.Generic;

using UnityEngine;

using Jalrizo.Unity;

namespace Dpuzzle.InGame
{
    /// <summary>
    /// 物理演算対象となるオブジェクトの取得条件
    /// </summary>
    public class PhysicsObjectCondition
    {
        /// <summary>
        /// すべてのバブルタイプを対象とするか
        /// </summary>
        private bool isIncludeAllBubbleType;

        /// <summary>
        /// すべてのギミックタイプを対象とするか
        /// </summary>
        private bool isIncludeAllGimmick;

        /// <summary>
        /// 対象とするバブルタイプのリスト
        /// </summary>
        private BubbleObject.Type[] includeBubbleTypes;

        /// <summary>
        /// 対象とするキャラクターのIDリスト
        /// </summary>
        private int[] includeCharaIds;

        /// <summary>
        /// 対象とするアイテムのIDリスト
        /// </summary>
        private int[] includeItemIds;

        /// <summary>
        /// 除外するゲームオブジェクトのリスト
        /// </summary>
        private List<GameObject> excludeGameObjects = new List<GameObject>();

        /// <summary>
        /// オブジェクトの取得条件を生成する（すべてを対象とする状態に設定される）
        /// </summary>
        public PhysicsObjectCondition()
        {
            // With both flags on, every IsInclude overload returns true, and the id and type
            // arrays stay null and are never consulted.
            isIncludeAllBubbleType = true;
            isIncludeAllGimmick = true;
        }

        /// <summary>
        /// オブジェクトの取得条件を生成する
        /// </summary>
        /// <param name="conditionString">条件文字列</param>
        /// <example>条件は"アクション名:引数1|引数2,アクション名:引数3"という書式で指定する</example>
        public PhysicsObjectCondition(string conditionString)
        {
            // Here both flags start false, so an empty or unrecognised string gives a condition
            // that accepts no bubbles or gimmicks. For example, "ibt:1|2,iii:5" yields two
            // actions, and each is split again at ':'.
            var actions = conditionString.Split(',');
            for (int i = 0, n = actions.Length; i < n; ++i)
            {
                var actionParts = actions[i].Split(':');
                // Unknown action names fall to default and are skipped. The ibt, iii and ici
                // actions read actionParts[1], so they need a ':' followed by their arguments, and
                // anything after a second ':' is ignored.
                switch (actionParts[0])
                {
                    // すべてを対象とする
                    case "ia":
                        // No later action clears these flags, so once ia appears the accept-all
                        // result wins over any filters in the same string.
                        isIncludeAllBubbleType = true;
                        isIncludeAllGimmick = true;
                        break;

                    // バブルタイプで取得を絞り込む
                    case "ibt":
                        // Arguments are '|'-separated, and entries that fail to parse as uint are
                        // dropped silently, so "ibt:1|x" keeps only the value 1.
                        var bubbleTypeStrings = actionParts[1].Split('|');
                        var bubbleTypeLength = bubbleTypeStrings.Length;
                        var bubbleTypeList = new List<BubbleObject.Type>(bubbleTypeLength);
                        for (var bubbleTypeIndex = 0; bubbleTypeIndex < bubbleTypeLength; ++bubbleTypeIndex)
                        {
                            if (uint.TryParse(bubbleTypeStrings[bubbleTypeIndex], out var bubbleTypeValue))
                            {
                                bubbleTypeList.Add((BubbleObject.Type)bubbleTypeValue);
                            }
                        }
                        // A repeated ibt action replaces the earlier array instead of merging with
                        // it, and the same holds for iii and ici below.
                        includeBubbleTypes = bubbleTypeList.ToArray();
                        break;

                    // アイテムIDで取得を絞り込む
                    case "iii":
                        var itemIdStrings = actionParts[1].Split('|');
                        var itemIdLength = itemIdStrings.Length;
                        var itemIdList = new List<int>(itemIdLength);
                        for (var itemIdIndex = 0; itemIdIndex < itemIdLength; ++itemIdIndex)
                        {
                            if (int.TryParse(itemIdStrings[itemIdIndex], out var itemIdValue))
                            {
                                itemIdList.Add(itemIdValue);
                            }
                        }
                        // For example, "iii:10|x|12" stores [10, 12]; negative ids parse here,
                        // whereas bubble types require a uint.
                        includeItemIds = itemIdList.ToArray();
                        break;

                    // キャラクターIDで取得を絞り込む
                    case "ici":
                        var charaIdStrings = actionParts[1].Split('|');
                        var charaLength = charaIdStrings.Length;
                        var charaIdList = new List<int>(charaLength);
                        for (var charaIndex = 0; charaIndex < charaLength; ++charaIndex)
                        {
                            if (int.TryParse(charaIdStrings[charaIndex], out var charaValue))
                            {
                                charaIdList.Add(charaValue);
                            }
                        }
                        includeCharaIds = charaIdList.ToArray();
                        break;

                    default:
                        // This continue acts like break, since nothing follows the switch in the
                        // loop body.
                        continue;
                }
            }
        }

        public void AddExcludeObject(GameObject gameObject)
        {
            // Duplicates are allowed, and List.Remove deletes only the first match, so an object
            // added twice stays excluded until it is removed twice.
            excludeGameObjects.Add(gameObject);
        }

        public void RemoveExcludeObject(GameObject gameObject)
        {
            excludeGameObjects.Remove(gameObject);
        }

        public bool IsInclude(BubbleChara bubbleChara)
        {
            // Checks run from broadest to narrowest: the accept-all flag, then the Chara bubble
            // type, then the character's own id. For example, with "ici:3|7", a bubble whose
            // CharaId is 7 passes and one whose CharaId is 5 returns false.
            if (isIncludeAllBubbleType)
            {
                return true;
            }

            if (includeBubbleTypes != null)
            {
                for (int i = 0, n = includeBubbleTypes.Length; i < n; ++i)
                {
                    if (includeBubbleTypes[i] == BubbleObject.Type.Chara)
                    {
                        return true;
                    }
                }
            }

            if (includeCharaIds != null)
            {
                var charaId = bubbleChara.CharaId;
                for (int i = 0, n = includeCharaIds.Length; i < n; ++i)
                {
                    if (includeCharaIds[i] == charaId)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool IsInclude(BubbleItem bubbleItem)
        {
            // Mirrors the character overload but matches the Item bubble type and the item id list
            // instead.
            if (isIncludeAllBubbleType)
            {
                return true;
            }

            if (includeBubbleTypes != null)
            {
                for (int i = 0, n = includeBubbleTypes.Length; i < n; ++i)
                {
                    if (includeBubbleTypes[i] == BubbleObject.Type.Item)
                    {
                        return true;
                    }
                }
            }

            if (includeItemIds != null)
            {
                var itemId = bubbleItem.ItemId;
                for (int i = 0; i < includeItemIds.Length; ++i)
                {
                    if (itemId == includeItemIds[i])
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool IsInclude(Gimmick gimmick)
        {
            // The gimmick argument is not inspected, so with the string constructor a gimmick is
            // included only when the string contains ia.
            return isIncludeAllGimmick;
        }

        /// <summary>
        /// 除外するゲームオブジェクトかどうか判定
        /// </summary>
        public bool IsExludeObject(GameObject gameObject)
        {
            if (excludeGameObjects == null)
            {
                return false;
            }
            // IsInclude never consults this list, so an excluded object can still pass IsInclude,
            // and the two results are separate.
            return excludeGameObjects.Contains(gameObject);
        }
    }
}
