// Replacement for the Cradle story runtime: passages and the output that their Main yields.
using System;
using System.Collections.Generic;

namespace Cradle
{
    public class StoryPassage
    {
        public StoryPassage(string name, string[] tags, Func<IEnumerable<StoryOutput>> main)
        {
            Name = name;
            Tags = tags;
            MainSequence = main;
        }

        public string Name { get; }
        public string[] Tags { get; }
        public Func<IEnumerable<StoryOutput>> MainSequence { get; }
    }

    public abstract class StoryOutput
    {
        protected StoryOutput(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public class StoryText : StoryOutput
    {
        public StoryText(string text) : base(text)
        {
        }
    }

    public class LineBreak : StoryOutput
    {
        public LineBreak() : base(Environment.NewLine)
        {
        }
    }

    public class StoryLink : StoryOutput
    {
        public StoryLink(string text, string passageName, Action action) : base(text)
        {
            PassageName = passageName;
            Action = action;
        }

        public string PassageName { get; }
        public Action Action { get; }
    }
}
