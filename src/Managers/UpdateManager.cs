/*
 * Gives other objects a once-a-second tick from a single component. AddUpdateJob stores an owner
 * and its action on the static instance that Awake sets. Update adds up frame time and, each time
 * a full second has built up, runs the jobs whose owner is active in the hierarchy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace EVL.Managers
{
    /// <summary>
    /// Runs each job once a second while its owner is active in the scene.
    /// </summary>
    public class UpdateManager : MonoBehaviour
    {
        private static UpdateManager _instance;
        private readonly List<KeyValuePair<GameObject, Action>> _jobs = new List<KeyValuePair<GameObject, Action>>();
        private float _elapsed;

        public static void AddUpdateJob(GameObject owner, Action job)
        {
            // This only works after Awake has run, because _instance is null until then.
            _instance._jobs.Add(new KeyValuePair<GameObject, Action>(owner, job));
        }

        private void Awake()
        {
            _instance = this;
        }

        private void Update()
        {
            _elapsed += Time.deltaTime;
            if (_elapsed >= 1f)
            {
                // Subtracting keeps the overshoot, so 1.03 s leaves 0.03 s toward the next tick.
                // At most one tick runs per frame: a 2.5 s frame ticks now, and again next frame
                // with 1.5 s left.
                _elapsed -= 1f;
                // ToList takes a snapshot, so a job can call AddUpdateJob while the jobs run
                // without breaking the enumeration.
                foreach (KeyValuePair<GameObject, Action> job in _jobs.Where(x => x.Key.activeInHierarchy).ToList())
                {
                    job.Value();
                }
            }
        }
    }
}
