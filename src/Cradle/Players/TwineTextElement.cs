/*
 * Unity component that holds a reference to one StoryOutput in SourceOutput.
 */
using Cradle;
using UnityEngine;

namespace Cradle.Players
{
    public class TwineTextElement : MonoBehaviour
    {
        public StoryOutput SourceOutput;
    }
}
