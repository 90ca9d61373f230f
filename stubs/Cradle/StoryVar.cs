// Replacement for the Cradle story runtime: story variables and the table of them that a story keeps.
using System.Collections;
using System.Collections.Generic;

namespace Cradle
{
    public struct StoryVar
    {
        /// <summary>
        /// Holds only a string value and converts only from a string, while Cradle's StoryVar also
        /// holds numbers and booleans.
        /// </summary>
        readonly string value;

        StoryVar(string value)
        {
            this.value = value;
        }

        public static explicit operator StoryVar(string value)
        {
            return new StoryVar(value);
        }

        public static bool operator ==(StoryVar a, StoryVar b)
        {
            return a.value == b.value;
        }

        public static bool operator !=(StoryVar a, StoryVar b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is StoryVar other && this == other;
        }

        public override int GetHashCode()
        {
            return value == null ? 0 : value.GetHashCode();
        }

        public override string ToString()
        {
            return value;
        }
    }

    public class RuntimeVars : IEnumerable<KeyValuePair<string, StoryVar>>
    {
        readonly Dictionary<string, StoryVar> values = new Dictionary<string, StoryVar>();

        public Story Story { get; set; }

        /// <summary>
        /// When on, setting a name the story does not have fails instead of adding it.
        /// </summary>
        public bool StrictMode { get; set; }

        public bool ContainsKey(string name)
        {
            return values.ContainsKey(name);
        }

        public StoryVar this[string name]
        {
            get { return values[name]; }
            set
            {
                if (StrictMode && !values.ContainsKey(name))
                    throw new KeyNotFoundException("The story has no variable named '" + name + "'.");
                values[name] = value;
            }
        }

        public IEnumerator<KeyValuePair<string, StoryVar>> GetEnumerator()
        {
            return values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
