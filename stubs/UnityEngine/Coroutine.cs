// Stand-in for Unity's coroutines and yield instructions (Unity engine stand-in, see README.md).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current => null;

        public bool MoveNext() => keepWaiting;

        public void Reset()
        {
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; protected set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingFor;
        float resumeAt;

        internal bool done { get; private set; }

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal void Stop()
        {
            done = true;
            Host.coroutines.Remove(this);
        }

        /// <summary>Runs the routine up to its next yield.</summary>
        internal void MoveNext()
        {
            while (!done)
            {
                var top = stack.Peek();
                if (top.MoveNext())
                {
                    var current = top.Current;
                    if (current is IEnumerator nested && !(current is CustomYieldInstruction))
                    {
                        stack.Push(nested);
                        continue;
                    }
                    waitingFor = current;
                    if (current is WaitForSeconds wait)
                    {
                        resumeAt = Time.time + wait.seconds;
                    }
                    return;
                }
                stack.Pop();
                if (stack.Count == 0)
                {
                    Stop();
                }
            }
        }

        /// <summary>Called once a frame: resumes the routine when what it waits for is over.</summary>
        internal void Tick()
        {
            if (owner == null || !owner.gameObject.activeInHierarchy)
            {
                Stop();
                return;
            }
            bool ready;
            switch (waitingFor)
            {
                case WaitForSeconds _:
                    ready = Time.time >= resumeAt;
                    break;
                case Coroutine other:
                    ready = other.done;
                    break;
                case AsyncOperation operation:
                    ready = operation.isDone;
                    break;
                case CustomYieldInstruction instruction:
                    ready = !instruction.keepWaiting;
                    break;
                // A yield of null, or of any value not matched above, resumes at the next Tick,
                // and Host.Step ticks after Update in the same frame, so a routine started in
                // Start or Update that yields null goes on before that frame ends, where Unity
                // resumes it in the next frame.
                default:
                    ready = true;
                    break;
            }
            if (ready)
            {
                MoveNext();
            }
        }
    }
}
