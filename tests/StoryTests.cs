/*
 * Drives HomeChapter1 through the Cradle runtime: Begin shows the start passage, Output holds what
 * that passage yielded, and following a link by its text calls DoLink, which runs the link's
 * action and then shows its target passage. Two tests trace reader choices from the start passage.
 * The others pair two begun chapters under a StoryVarSynchronizer and send Update by hand, one
 * frame at a time, to check how variable changes spread between them.
 */
using System.Linq;
using Cradle;
using Cradle.Utilities;
using UnityEngine;
using Xunit;

public class StoryTests
{
    /// <summary>
    /// Begin looks StartPassage up in Passages, so the chapter must have filled Passages by the
    /// time AddComponent returns; a fresh object per call keeps PassagesShown from carrying over
    /// between tests.
    /// </summary>
    static HomeChapter1 Begin()
    {
        var story = new GameObject().AddComponent<HomeChapter1>();
        story.Begin();
        return story;
    }

    static string[] Links(Story story)
    {
        return story.Output.OfType<StoryLink>().Select(link => link.Text).ToArray();
    }

    /// <summary>
    /// Each text is matched against the links shown after the previous step, so the arguments form
    /// a path; First throws at the first step whose text no shown link carries.
    /// </summary>
    static void Follow(Story story, params string[] texts)
    {
        foreach (var text in texts)
            story.DoLink(story.Output.OfType<StoryLink>().First(link => link.Text == text));
    }

    [Fact]
    public void ChapterBeginsAtItsStartPassage()
    {
        var story = Begin();

        Assert.Equal("It's time", story.CurrentPassage.Name);
        Assert.Equal(new[] { "\"I know, I know... Just give me a minute.\"", "\"Coming!\"" }, Links(story));
    }

    [Fact]
    public void PlushieOffersTheSwapsOfWhatWasPacked()
    {
        var packedLaptop = Begin();
        Follow(packedLaptop, "\"Coming!\"", "What to pick?", "Bring the laptop", "flashlight", "a lighter", "your old T-rex plushie");
        var packedCactus = Begin();
        Follow(packedCactus, "\"Coming!\"", "What to pick?", "Leave it.", "small plant", "a lighter", "your old T-rex plushie");

        // The two runs differ only at the packing choice, and the plushie passage is expected to
        // offer a swap for each item the run packed: two swaps after the laptop run, one after the
        // cactus run.
        Assert.Equal(new[] { "Bring the T-rex instead of the flashlight.", "Bring the T-rex instead of the laptop",
            "Leave the T-rex.", "Leave the T-rex." }, Links(packedLaptop));
        Assert.Equal(new[] { "Leave the T-rex.", "Bring the T-rex instead of the cactus", "Leave the T-rex." }, Links(packedCactus));
    }

    /// <summary>
    /// Returns the synchronizer's object rather than its component, so the tests can send Update to
    /// it the way a frame would.
    /// </summary>
    static (HomeChapter1, HomeChapter1, GameObject) Synchronized()
    {
        var first = Begin();
        var second = Begin();
        var synchronizer = new GameObject();
        synchronizer.AddComponent<StoryVarSynchronizer>().Stories = new Story[] { first, second };
        return (first, second, synchronizer);
    }

    [Fact]
    public void SynchronizerCopiesAChangeToStoriesThatHaveTheName()
    {
        var (first, second, synchronizer) = Synchronized();
        // One Update is sent before anything changes, and the test then expects a change made
        // after it to reach the other story.
        first.Vars["packed"] = second.Vars["packed"] = (StoryVar)"laptop";
        first.Vars["onlyFirst"] = (StoryVar)"a";
        synchronizer.SendMessage("Update");

        first.Vars["packed"] = (StoryVar)"cactus";
        first.Vars["onlyFirst"] = (StoryVar)"b";
        synchronizer.SendMessage("Update");

        Assert.Equal((StoryVar)"cactus", second.Vars["packed"]);
        // The second story never held onlyFirst, so the change to it is expected to stay in the
        // first story.
        Assert.False(second.Vars.ContainsKey("onlyFirst"));

        // Now the change starts from the second story, in two successive frames, and the later
        // value is expected in both stories.
        second.Vars["packed"] = (StoryVar)"flashlight";
        synchronizer.SendMessage("Update");
        second.Vars["packed"] = (StoryVar)"book";
        synchronizer.SendMessage("Update");

        Assert.Equal((StoryVar)"book", first.Vars["packed"]);
        Assert.Equal((StoryVar)"book", second.Vars["packed"]);
    }

    [Fact]
    public void SynchronizerLetsTheEarlierStoryWinAConflict()
    {
        var (first, second, synchronizer) = Synchronized();
        first.Vars["packed"] = second.Vars["packed"] = (StoryVar)"laptop";
        synchronizer.SendMessage("Update");

        // Both stories change the same name within one frame; the first story, which is earlier in
        // Stories, is expected to win.
        first.Vars["packed"] = (StoryVar)"cactus";
        second.Vars["packed"] = (StoryVar)"flashlight";
        synchronizer.SendMessage("Update");

        Assert.Equal((StoryVar)"cactus", first.Vars["packed"]);
        Assert.Equal((StoryVar)"cactus", second.Vars["packed"]);
    }
}
