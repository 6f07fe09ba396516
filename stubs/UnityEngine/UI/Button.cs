// Stand-in for UnityEngine.UI.Button (Unity engine stand-in, see README.md): no input; a click is
// the host's or a test's onClick.Invoke().
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable { get; set; } = true;

        public UnityEvent onClick { get; } = new UnityEvent();
    }
}
