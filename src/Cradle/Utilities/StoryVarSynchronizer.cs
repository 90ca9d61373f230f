using System.Collections.Generic;
using UnityEngine;

namespace Cradle.Utilities
{
    /// <summary>
    /// Copies story variable changes between the listed stories once per frame.
    /// </summary>
    public class StoryVarSynchronizer : MonoBehaviour
    {
        /// <summary>
        /// Order matters: on a conflict, the change from the earlier story in the array wins.
        /// </summary>
        [Tooltip("The stories to synchronize. The first story gets the highest priority in case of a conflict.")]
        public Story[] Stories;

        Dictionary<Story, Dictionary<string, StoryVar>> _previousValues = new Dictionary<Story, Dictionary<string, StoryVar>>();
        Dictionary<string, StoryVar> _changes = new Dictionary<string, StoryVar>();

        /// <summary>
        /// Two passes are needed: changes are collected from every story first and applied
        /// afterward, so a change is not copied before all stories have been compared.
        /// </summary>
        void Update()
        {
            // First, scan all stories and look for changes in the story variables.
            // For each change, store it in this.changes.

            _changes.Clear();
            
            for (var i = 0; i < Stories.Length; i++)
            {
                var story = Stories[i];
            
                Dictionary<string, StoryVar> previousValues;
                // A story seen for the first time gets an empty snapshot, so none of its values
                // count as changes this frame.
                if (!_previousValues.TryGetValue(story, out previousValues))
                    _previousValues.Add(story, previousValues = new Dictionary<string, StoryVar>());
                
                foreach(var kvp in story.Vars)
                {
                    var variable = kvp.Value;
                    StoryVar previousValue;
                    if (previousValues.TryGetValue(kvp.Key, out previousValue))
                    {
                        // Only the first story that reports a change to a key records it, which
                        // gives earlier stories priority.
                        if (previousValue != variable && !_changes.ContainsKey(kvp.Key))
                            _changes.Add(kvp.Key, variable);
                    }

                    // The snapshot is updated even when there is no change, so next frame compares
                    // against this frame's values.
                    previousValues[kvp.Key] = variable;
                }
            }

            // Then, apply the changes to all the stories.

            for (var i = 0; i < Stories.Length; i++)
            {
                var story = Stories[i];
                foreach (var kvp in _changes)
                {
                    // A change is copied only to stories that already define that key; no new
                    // variables are added. The snapshot takes the copied value too, so next frame
                    // does not count it as a change of this story.
                    if (story.Vars.ContainsKey(kvp.Key))
                    {
                        story.Vars[kvp.Key] = kvp.Value;
                        _previousValues[story][kvp.Key] = kvp.Value;
                    }
                }
            }
        }
    }
}
