/*
 * Holds the designer-assigned assets for one breakable puzzle block: a hard flag, front and back
 * sprites grouped by variation, a break effect, and sounds for a hit, for a hit on a block that
 * does not match, and for the break. It is a ScriptableObject created from the editor's asset
 * menu, and each field is exposed through a read-only property, with the non-matching hit sound
 * exposed as NoMatchShotHitSE. The sprite arrays are returned by reference, so writing into them
 * alters this asset's data in memory.
 */
using UnityEngine;

namespace Dpuzzle.InGame
{
    /// <summary>パズルの破壊オブジェクトのリソース</summary>
    [CreateAssetMenuAttribute(menuName = "ScriptableObject/PuzzleObjectResource")]
    public class PuzzleObjectResource : ScriptableObject
    {
        /// <summary>
        /// Prefix for asset bundle names of block resources, distinct from the effect resource
        /// prefix.
        /// </summary>
        public const string AssetBundleNamePrefix = "puzzle_object_";

        /// <summary>ハードのブロックか</summary>
        [SerializeField]
        private bool isHard;

        /// <summary>オブジェクトのスプライトの配列（バリエーション毎にまとめている）</summary>
        [SerializeField]
        private Sprite[] frontSprites;

        /// <summary>オブジェクト背面のスプライトの配列（バリエーション毎にまとめている）</summary>
        [SerializeField]
        private Sprite[] backSprites;

        /// <summary>破壊時のエフェクト</summary>
        [SerializeField]
        private GameObject breakEffect;

        /// <summary>当たった時の効果音</summary>
        [SerializeField]
        private AudioData hitSE;
        
        /// <summary>同じブロックにあたったとき以外の効果音</summary>
        [SerializeField]
        private AudioData noMatchHitSE;

        /// <summary>破壊時の効果音</summary>
        [SerializeField]
        private AudioData breakSE;

        /// <summary>
        /// Designer-set flag for hard blocks.
        /// </summary>
        public bool IsHard => isHard;
        
        /// <summary>オブジェクトのスプライトの配列（バリエーション毎にまとめている）</summary>
        public Sprite[] FrontSprites => frontSprites;

        /// <summary>オブジェクト背面のスプライトの配列（バリエーション毎にまとめている）</summary>
        public Sprite[] BackSprites => backSprites;

        /// <summary>破壊時のエフェクト</summary>
        public GameObject BreakEffect => breakEffect;

        /// <summary>当たった時の効果音</summary>
        public AudioData HitSE => hitSE;
        
        /// <summary>同じブロックにあたったとき以外の効果音</summary>
        public AudioData NoMatchShotHitSE => noMatchHitSE;
        
        /// <summary>破壊時の効果音</summary>
        public AudioData BreakSE => breakSE;
    }
}
