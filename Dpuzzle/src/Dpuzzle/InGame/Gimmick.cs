using UnityEngine;

namespace Dpuzzle.InGame
{
    /// <summary>A gimmick on the puzzle board.</summary>
    public class Gimmick : MonoBehaviour
    {
    }
}
