using System;
using UnityEngine;

namespace Dpuzzle.Skill
{
    /// <summary>A skill's sequence data; its effect asset path reaches the effect actions.</summary>
    [Serializable]
    public class Sequence
    {
        [SerializeField]
        private string effectAssetPath = null;

        public string EffectAssetPath { get { return effectAssetPath; } }
    }
}
