// Stand-in for the Unity engine, not Unity: the assets and the behaviour base class that src/ uses.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    /// <summary>
    /// A blank texture: it has a size and a name, and no pixels.
    /// </summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Font : Object
    {
    }

    public class MonoBehaviour : Object
    {
        private readonly List<IEnumerator> _coroutines = new List<IEnumerator>();

        public void StartCoroutine(IEnumerator routine)
        {
            _coroutines.Add(routine);
        }

        /// <summary>
        /// Host side, once a frame after Update: steps each running coroutine once, except one held
        /// by a yielded WWW that is still loading. Returns whether any coroutine is still running.
        /// </summary>
        public bool StepCoroutines()
        {
            foreach (IEnumerator routine in _coroutines.ToArray())
            {
                WWW loading = routine.Current as WWW;
                if ((loading == null || loading.isDone) && !routine.MoveNext())
                {
                    _coroutines.Remove(routine);
                }
            }
            return _coroutines.Count > 0;
        }
    }
}
