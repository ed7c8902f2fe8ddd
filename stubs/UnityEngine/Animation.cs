// Stand-in for the Unity engine: Animator (parameters, a current state whose time runs) and NavMesh agents. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string stateName;
        public float normalizedTime { get; internal set; }
        public bool IsName(string n) => stateName == n;
    }

    /// <summary>A plain state machine: each bool or trigger parameter leads to the state that
    /// <see cref="states"/> names for it (bools while true, the first listed wins); with none, "idle".
    /// normalizedTime runs at speed per second and loops, except in a state listed in <see cref="oneShot"/>.</summary>
    public class Animator : Behaviour
    {
        public float speed = 1f;
        public readonly Dictionary<string, string> states = new Dictionary<string, string>();
        public readonly HashSet<string> oneShot = new HashSet<string>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state = "idle";
        float time;

        public void SetBool(string n, bool v)
        {
            bool old = GetBool(n);
            bools[n] = v;
            if (old != v) Choose(v ? n : null);
        }
        public bool GetBool(string n) => bools.TryGetValue(n, out var b) && b;
        public void SetTrigger(string n) => Enter(states.TryGetValue(n, out var s) ? s : n.ToLowerInvariant());

        void Choose(string raised)
        {
            if (raised != null && states.TryGetValue(raised, out var s)) { Enter(s); return; }
            foreach (var p in states)
                if (GetBool(p.Key)) { Enter(p.Value); return; }
            if (!oneShot.Contains(state)) Enter("idle");
        }
        void Enter(string s) { if (s != state || oneShot.Contains(s)) time = 0; state = s; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
            => new AnimatorStateInfo { stateName = state, normalizedTime = time };

        internal override void Tick(float dt)
        {
            if (!enabled) return;
            time += dt * speed;
            if (oneShot.Contains(state) && time > 1f) time = 1f;
        }
    }
}

namespace UnityEngine.AI
{
    /// <summary>Walks its object straight toward the destination at its speed (no navmesh).</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3 dest;
        bool hasPath;
        public Vector3 destination { get => dest; set { dest = value; hasPath = true; } }
        static Vector3 Flat(Vector3 v) => new Vector3(v.x, 0, v.z);

        internal override void Tick(float dt)
        {
            if (!enabled || !hasPath) return;
            var pos = transform.position;
            var to = Flat(dest) - Flat(pos);
            float dist = to.magnitude;
            if (dist <= 0.01f) return;
            float step = Mathf.Min(speed * dt, dist);
            var dir = to / dist;
            transform.position = pos + dir * step;
            transform.rotation = Quaternion.LookRotation(dir);
        }
    }

    public class NavMeshObstacle : Behaviour { }
}
