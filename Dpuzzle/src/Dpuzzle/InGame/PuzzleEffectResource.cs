/*
 * Holds the designer-assigned assets for one puzzle effect: an icon object, effect objects and
 * their sound effects, as a ScriptableObject created from the editor's asset menu. The read-only
 * properties return the serialized arrays by reference, so writing into them changes this asset's
 * data in memory.
 */
using UnityEngine;

namespace Dpuzzle.InGame
{
    /// <summary>パズルエフェクトのリソース</summary>
    [CreateAssetMenu(menuName = "ScriptableObject/PuzzleEffectResource")]
    public class PuzzleEffectResource : ScriptableObject
    {
        /// <summary>
        /// Prefix for asset bundle names of effect resources; only the prefix is fixed in this
        /// class.
        /// </summary>
        public const string AssetBundleNamePrefix = "puzzle_effect_";

        /// <summary>エフェクトのアイコン</summary>
        [SerializeField]
        private GameObject iconObject;

        /// <summary>エフェクトオブジェクト配列</summary>
        [SerializeField]
        private GameObject[] effects;

        /// <summary>エフェクトの効果音配列</summary>
        [SerializeField]
        private AudioData[] soundEffects;

        /// <summary>エフェクトのアイコン</summary>
        public GameObject IconObject => iconObject;

        /// <summary>エフェクトオブジェクト配列</summary>
        public GameObject[] Effects => effects;

        /// <summary>エフェクトの効果音配列</summary>
        public AudioData[] SoundEffects => soundEffects;
    }
}
