// Replacement for the Cradle story runtime's Story, written from this project's callers: a compiled
// story registers its passages, and the host side begins it and follows the links of what it shows.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Cradle
{
    public abstract class Story : MonoBehaviour
    {
        public RuntimeVars Vars { get; set; }
        public string StartPassage;
        public Dictionary<string, StoryPassage> Passages { get; private set; }

        /// <summary>
        /// The passage shown now and what its Main yielded, in order.
        /// </summary>
        public StoryPassage CurrentPassage { get; private set; }
        public List<StoryOutput> Output { get; } = new List<StoryOutput>();

        protected readonly HashSet<string> PassagesShown = new HashSet<string>();

        protected void Init()
        {
            Passages = new Dictionary<string, StoryPassage>();
        }

        public void Begin()
        {
            Show(StartPassage);
        }

        public void DoLink(StoryLink link)
        {
            link.Action?.Invoke();
            Show(link.PassageName);
        }

        void Show(string passageName)
        {
            CurrentPassage = Passages[passageName];
            Output.Clear();
            // Main runs as it is read, so its conditions see the passages shown before this one.
            Output.AddRange(CurrentPassage.MainSequence());
            PassagesShown.Add(passageName);
        }

        protected StoryOutput text(StoryVar value)
        {
            return new StoryText(value.ToString());
        }

        protected StoryOutput lineBreak()
        {
            return new LineBreak();
        }

        protected StoryOutput link(string text, string passageName, Action action)
        {
            return new StoryLink(text, passageName, action);
        }
    }
}
