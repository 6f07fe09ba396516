// Stand-in for UnityEngine.Animator, AnimatorStateInfo and RuntimeAnimatorController (Unity engine
// stand-in, see README.md): no clips; the state named by Play runs from that moment, and its
// normalized time grows by one for each second of the host's frames.
namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
    }

    public struct AnimatorStateInfo
    {
        readonly string name;

        internal AnimatorStateInfo(string name, float normalizedTime)
        {
            this.name = name;
            this.normalizedTime = normalizedTime;
        }

        public float normalizedTime { get; }

        public bool IsName(string name) => this.name == name;
    }

    public class Animator : Behaviour
    {
        string stateName = string.Empty;
        float stateStart;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public void Play(string stateName)
        {
            this.stateName = stateName;
            stateStart = Time.time;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(stateName, Time.time - stateStart);
        }
    }
}
