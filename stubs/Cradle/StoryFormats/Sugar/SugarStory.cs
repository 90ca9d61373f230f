// Replacement for the Cradle story runtime: the story format that HomeChapter1 was compiled for, with
// the one macro it calls.
using System.Linq;

namespace Cradle.StoryFormats.Sugar
{
    public abstract class SugarStory : Story
    {
        /// <summary>
        /// True once each named passage has been shown.
        /// </summary>
        protected bool visited(params string[] passageNames)
        {
            return passageNames.All(PassagesShown.Contains);
        }
    }
}
