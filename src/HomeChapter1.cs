/*
 * Builds a branching packing scene as a SugarStory. The constructor sets the start passage and a
 * VarDefs variable store, then registers twenty passages by name. Each passageN_Init stores a
 * StoryPassage whose body is the matching passageN_Main iterator. That iterator yields text, line
 * breaks and links one StoryOutput at a time, and only when the runtime enumerates it. A link
 * names its target by the exact key that some Init registered, so the story graph is held together
 * by string equality alone. Only the T-rex passage branches on state, asking visited() which
 * earlier passages the reader went through.
 */
using System.Collections.Generic;
using Cradle;
using Cradle.StoryFormats.Sugar;

public class HomeChapter1 : SugarStory
{
    /// <summary>
    /// Hides the base Vars behind a typed view. The cast works only because the constructor stores
    /// a VarDefs in base.Vars; any other RuntimeVars there would make this getter throw
    /// InvalidCastException.
    /// </summary>
    public new VarDefs Vars { get { return (VarDefs)base.Vars; } }
    
    /// <summary>
    /// The constructor is private, so code outside this class cannot create the story with new.
    /// </summary>
    private HomeChapter1()
    {
        // Must equal a registered key character for character. Here it matches the name
        // passage1_Init uses, apostrophe included; any difference would leave the start pointing
        // at no passage.
        StartPassage = @"It's time";
        // The typed variable set is assigned before Init() and before any passage is registered,
        // and it points back to this story through Story.
        base.Vars = new VarDefs { Story = this, StrictMode = false };
        Init();
        
    // Each call below only stores one entry in Passages. The passage numbers follow no reading
    // order; that order comes from StartPassage and the link targets.
    passage1_Init();
    passage2_Init();
    passage3_Init();
    passage4_Init();
    passage5_Init();
    passage6_Init();
    passage7_Init();
    passage8_Init();
    passage9_Init();
    passage10_Init();
    passage11_Init();
    passage12_Init();
    passage13_Init();
    passage14_Init();
    passage15_Init();
    passage16_Init();
    passage17_Init();
    passage18_Init();
    passage19_Init();
    passage20_Init();
    }
    
    /// <summary>
    /// Registers the start passage under the same key as StartPassage. Every passage in this story
    /// passes an empty string array as the second argument.
    /// </summary>
    private void passage1_Init()
    {
        Passages[@"It's time"] = new StoryPassage(@"It's time", new string[] {  }, passage1_Main);
    }

    /// <summary>
    /// Opening choice: the two links lead to the passages keyed with quoted dialogue, and both of
    /// those later lead to What to pick?. The braces around each yield only open a scope and change
    /// nothing.
    /// </summary>
    private IEnumerable<StoryOutput> passage1_Main()
    {
        { yield return text((StoryVar)"\"Hurry up! We have to leave - NOW!\""); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return link(@"""I know, I know... Just give me a minute.""", @"""I know, I know... Just give me a minute.""", null); }
        { yield return lineBreak(); }
        { yield return link(@"""Coming!""", @"""Coming!""", null); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
    }
    
    /// <summary>
    /// In a verbatim string each doubled quote is one quote character, so the stored name is the
    /// dialogue wrapped in quote marks. This is exactly how the link in passage1_Main spells it, so
    /// the two strings match.
    /// </summary>
    private void passage2_Init()
    {
        Passages[@"""I know, I know... Just give me a minute."""] = new StoryPassage(@"""I know, I know... Just give me a minute.""", new string[] {  }, passage2_Main);
    }

    /// <summary>
    /// Links on to What to pick?, the same target as the other opening choice, so both first
    /// answers reach the same passage.
    /// </summary>
    private IEnumerable<StoryOutput> passage2_Main()
    {
        { yield return text((StoryVar)"\"We don't HAVE a minute! The whole thing's about to blow... Come on!\""); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"There's no way around it. You have to finish packing and get to the escape pod. "); }
        { yield return link(@"What to pick?", @"What to pick?", null); }
        { yield return lineBreak(); }
    }
    
    private void passage3_Init()
    {
        // Same verbatim-quote rule as passage2_Init: the key keeps the quote marks around Coming!.
        Passages[@"""Coming!"""] = new StoryPassage(@"""Coming!""", new string[] {  }, passage3_Main);
    }

    private IEnumerable<StoryOutput> passage3_Main()
    {
        { yield return text((StoryVar)"You are frantically looking at your belongings, trying to figure out what to bring. So many items, no system... "); }
        { yield return link(@"What to pick?", @"What to pick?", null); }
        { yield return lineBreak(); }
    }
    
    private void passage4_Init()
    {
        Passages[@"What to pick?"] = new StoryPassage(@"What to pick?", new string[] {  }, passage4_Main);
    }

    /// <summary>
    /// Splits the story into the laptop branch and the Leave it. branch. The two branches offer
    /// different items but meet again at the lighter and watch passages.
    /// </summary>
    private IEnumerable<StoryOutput> passage4_Main()
    {
        { yield return text((StoryVar)"You look at the items in front of you. You already got some clothes in the bag, but what else? The laptop? The family albums are on it."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return link(@"Bring the laptop", @"Bring the laptop", null); }
        { yield return lineBreak(); }
        { yield return link(@"Leave it.", @"Leave it.", null); }
        { yield return lineBreak(); }
    }
    
    private void passage5_Init()
    {
        Passages[@"Bring the laptop"] = new StoryPassage(@"Bring the laptop", new string[] {  }, passage5_Main);
    }

    /// <summary>
    /// Offers duct tape or flashlight. Once the reader has passed through this passage, visited()
    /// in passage15_Main shows the link that swaps the laptop for the T-rex.
    /// </summary>
    private IEnumerable<StoryOutput> passage5_Main()
    {
        { yield return text((StoryVar)"You decide to bring the laptop. Who knows how long you'll be in the pod? It'll be nice to have some memories to look at."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"You still have some room in the bag. Maybe you should bring some "); }
        { yield return link(@"duct tape", @"duct tape", null); }
        { yield return text((StoryVar)". Duct tape is useful, right? Or would you need a "); }
        { yield return link(@"flashlight", @"flashlight", null); }
        { yield return text((StoryVar)"? Just in case of a power shortage... Space is pretty dark."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
    }
    
    private void passage6_Init()
    {
        Passages[@"Leave it."] = new StoryPassage(@"Leave it.", new string[] {  }, passage6_Main);
    }

    /// <summary>
    /// Second branch: a good book leads to a further choice of two titles, while small plant goes
    /// straight to the last-item choice.
    /// </summary>
    private IEnumerable<StoryOutput> passage6_Main()
    {
        { yield return text((StoryVar)"You reluctantly leave the laptop on the bed, while you try to convince yourself that the albums are safe in the cloud. Wait, when was the last time you syncronized the folders? Oh well, no time for that now."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"What else will you need? Maybe "); }
        { yield return link(@"a good book", @"a good book", null); }
        { yield return text((StoryVar)" for some entertainment? Or a "); }
        { yield return link(@"small plant", @"small plant", null); }
        { yield return text((StoryVar)", just to have a bit of life with you?"); }
        { yield return lineBreak(); }
    }
    
    private void passage7_Init()
    {
        Passages[@"duct tape"] = new StoryPassage(@"duct tape", new string[] {  }, passage7_Main);
    }

    /// <summary>
    /// The duct tape and flashlight passages end with the same two links, so either choice leads to
    /// a lighter or the watch.
    /// </summary>
    private IEnumerable<StoryOutput> passage7_Main()
    {
        { yield return text((StoryVar)"You are not exactly sure what you're gonna need out there, but duct tape seems like a good multi-tool. You grab it and stuff it in the bag."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"It's pretty full now, but maybe there's room for a small item? Should you grab "); }
        { yield return link(@"a lighter", @"a lighter", null); }
        { yield return text((StoryVar)" or "); }
        { yield return link(@"the watch your father gave you", @"the watch your father gave you", null); }
        { yield return text((StoryVar)"?"); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
    }
    
    private void passage8_Init()
    {
        Passages[@"flashlight"] = new StoryPassage(@"flashlight", new string[] {  }, passage8_Main);
    }

    /// <summary>
    /// Passing through this passage makes the flashlight check in passage15_Main true, which adds
    /// the swap-for-the-T-rex link there.
    /// </summary>
    private IEnumerable<StoryOutput> passage8_Main()
    {
        { yield return text((StoryVar)"You grab the flashlight. The aluminum is cold against your skin, but the flashlight itself is not too heavy. It's been a while since you charged it, but the LEDs in it don't use much power."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"The bag is pretty full now, but maybe there's room for a small item? Should you grab "); }
        { yield return link(@"a lighter", @"a lighter", null); }
        { yield return text((StoryVar)" or "); }
        { yield return link(@"the watch your father gave you", @"the watch your father gave you", null); }
        { yield return text((StoryVar)"?"); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
    }
    
    private void passage9_Init()
    {
        Passages[@"a good book"] = new StoryPassage(@"a good book", new string[] {  }, passage9_Main);
    }

    /// <summary>
    /// Both titles are keyed with quote marks, using the same verbatim doubling as the opening
    /// dialogue passages.
    /// </summary>
    private IEnumerable<StoryOutput> passage9_Main()
    {
        { yield return text((StoryVar)"You grab the only books in the pile and look at the covers."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"Should you bring "); }
        { yield return link(@"""100 Haiku""", @"""100 Haiku""", null); }
        { yield return text((StoryVar)" or "); }
        { yield return link(@"""Soldering for Dummies""", @"""Soldering for Dummies""", null); }
        { yield return text((StoryVar)"?"); }
        { yield return lineBreak(); }
    }
    
    private void passage10_Init()
    {
        Passages[@"""100 Haiku"""] = new StoryPassage(@"""100 Haiku""", new string[] {  }, passage10_Main);
    }

    /// <summary>
    /// Ends with the same lighter and watch links as the duct tape and flashlight passages, so the
    /// book branch rejoins the laptop branch here.
    /// </summary>
    private IEnumerable<StoryOutput> passage10_Main()
    {
        { yield return text((StoryVar)"You grab the small green book, thinking that a bit of poetry can't hurt."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"The bag is pretty full now, but maybe there's room for a small item? Should you grab "); }
        { yield return link(@"a lighter", @"a lighter", null); }
        { yield return text((StoryVar)" or "); }
        { yield return link(@"the watch your father gave you", @"the watch your father gave you", null); }
        { yield return text((StoryVar)"?"); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
    }
    
    private void passage11_Init()
    {
        Passages[@"""Soldering for Dummies"""] = new StoryPassage(@"""Soldering for Dummies""", new string[] {  }, passage11_Main);
    }

    /// <summary>
    /// Same closing links as the other book, so which title is chosen does not change where the
    /// story goes next.
    /// </summary>
    private IEnumerable<StoryOutput> passage11_Main()
    {
        { yield return text((StoryVar)"If you have to be stuck in a pod for a few days, you might as well learn something useful."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"The bag is pretty full now, but maybe there's room for a small item? Should you grab "); }
        { yield return link(@"a lighter", @"a lighter", null); }
        { yield return text((StoryVar)" or "); }
        { yield return link(@"the watch your father gave you", @"the watch your father gave you", null); }
        { yield return text((StoryVar)"?"); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
    }
    
    private void passage12_Init()
    {
        // Registered under a link target that only passage15_Main emits. It is the exit for
        // readers who keep the bag as packed.
        Passages[@"Leave the T-rex."] = new StoryPassage(@"Leave the T-rex.", new string[] {  }, passage12_Main);
    }

    private IEnumerable<StoryOutput> passage12_Main()
    {
        { yield return text((StoryVar)"No time for nostalgia. Goodbye, old friend."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"You zip the bag closed, throw it over your shoulder, and "); }
        { yield return link(@"run to the pod.", @"run to the pod.", null); }
        { yield return text((StoryVar)" "); }
        { yield return lineBreak(); }
    }
    
    private void passage13_Init()
    {
        Passages[@"a lighter"] = new StoryPassage(@"a lighter", new string[] {  }, passage13_Main);
    }

    /// <summary>
    /// The lighter and watch passages each end with the single link to the T-rex passage. Every
    /// route from the start passes through one of them, so every reader reaches that passage.
    /// </summary>
    private IEnumerable<StoryOutput> passage13_Main()
    {
        { yield return text((StoryVar)"A lighter seems a bit old-school, but fire could be useful."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"You struggle with the zipper of the bag, when your eyes fall on "); }
        { yield return link(@"your old T-rex plushie", @"your old T-rex plushie", null); }
        { yield return text((StoryVar)"."); }
        { yield return lineBreak(); }
    }
    
    private void passage14_Init()
    {
        Passages[@"the watch your father gave you"] = new StoryPassage(@"the watch your father gave you", new string[] {  }, passage14_Main);
    }

    /// <summary>
    /// Same closing sentence and link as passage13_Main, so both last items lead to the same T-rex
    /// passage.
    /// </summary>
    private IEnumerable<StoryOutput> passage14_Main()
    {
        { yield return text((StoryVar)"You look at the watch and remember your graduation. Your dad handed you a small velvety box, put it into your hands and held your hands in his. The look of pride in his eyes was priceless."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"You struggle with the zipper of the bag, when your eyes fall on "); }
        { yield return link(@"your old T-rex plushie", @"your old T-rex plushie", null); }
        { yield return text((StoryVar)"."); }
        { yield return lineBreak(); }
    }
    
    private void passage15_Init()
    {
        Passages[@"your old T-rex plushie"] = new StoryPassage(@"your old T-rex plushie", new string[] {  }, passage15_Main);
    }

    /// <summary>
    /// The meeting point of all branches. Because this is an iterator, each visited() check runs
    /// only when enumeration reaches it, and it reflects the reader's route up to that moment.
    /// </summary>
    private IEnumerable<StoryOutput> passage15_Main()
    {
        { yield return text((StoryVar)"Oh man... The red faux fur is patchy, and the stuffing is not what it used to be. Still, it's your T-rex. Its dark beady eyes look directly at you. At least it feels like it. \"Don't leave mere here!\" is the message you're getting from the stuffed toy."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        // Worked route: It's time, Coming!, What to pick?, Bring the laptop, flashlight, a
        // lighter, then here. The flashlight and laptop checks are true and the plant check is
        // false, so the reader sees the two swap links plus the Leave links.
        if (visited(new[] { @"flashlight" }))
        {
          yield return lineBreak();
          { yield return link(@"Bring the T-rex instead of the flashlight.", @"Bring the T-rex instead of the flashlight.", null); }
          yield return lineBreak();
        }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        // True only on the laptop branch. A route through Leave it. never passes Bring the laptop,
        // so this link is hidden there.
        if (visited(new[] { @"Bring the laptop" }))
        {
          yield return lineBreak();
          { yield return link(@"Bring the T-rex instead of the laptop", @"Bring the T-rex instead of the laptop", null); }
          yield return lineBreak();
        }
        { yield return lineBreak(); }
        { yield return link(@"Leave the T-rex.", @"Leave the T-rex.", null); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        // True only after small plant, which lies on the Leave it. branch. The Leave the T-rex.
        // link after this block is emitted with no condition, as is the one after the laptop
        // block, so it appears twice on every route. A reader who took the book has no swap links
        // and can only leave the T-rex.
        if (visited(new[] { @"small plant" }))
        {
          yield return lineBreak();
          { yield return link(@"Bring the T-rex instead of the cactus", @"Bring the T-rex instead of the cactus", null); }
          yield return lineBreak();
        }
        { yield return lineBreak(); }
        { yield return link(@"Leave the T-rex.", @"Leave the T-rex.", null); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
    }
    
    private void passage16_Init()
    {
        // Key matches the laptop swap link in passage15_Main exactly, with no trailing period.
        Passages[@"Bring the T-rex instead of the laptop"] = new StoryPassage(@"Bring the T-rex instead of the laptop", new string[] {  }, passage16_Main);
    }

    /// <summary>
    /// Ends at run to the pod., like the flashlight swap and Leave the T-rex. passages.
    /// </summary>
    private IEnumerable<StoryOutput> passage16_Main()
    {
        { yield return text((StoryVar)"The laptop is just a piece of tech. There's no replacement for a childhood toy, so you substitute the T-rex for the laptop."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"You stuff it in the bag, throw the bag over your shoulder, and "); }
        { yield return link(@"run to the pod.", @"run to the pod.", null); }
        { yield return text((StoryVar)" "); }
        { yield return lineBreak(); }
    }
    
    private void passage17_Init()
    {
        // The target of three different links: from Leave the T-rex. and from the laptop and
        // flashlight swap passages.
        Passages[@"run to the pod."] = new StoryPassage(@"run to the pod.", new string[] {  }, passage17_Main);
    }

    /// <summary>
    /// Yields one fixed line and a line break and no link, so every route that reaches the pod
    /// stops here.
    /// </summary>
    private IEnumerable<StoryOutput> passage17_Main()
    {
        { yield return text((StoryVar)"Dobbeltklik på denne passage for at redigere den."); }
        { yield return lineBreak(); }
    }
    
    private void passage18_Init()
    {
        // Unlike the laptop and cactus swap keys, this key ends with a period; it still matches
        // its link in passage15_Main character for character.
        Passages[@"Bring the T-rex instead of the flashlight."] = new StoryPassage(@"Bring the T-rex instead of the flashlight.", new string[] {  }, passage18_Main);
    }

    private IEnumerable<StoryOutput> passage18_Main()
    {
        { yield return text((StoryVar)"Fuck it, there's be lights built into the pod. If it gets dark in there, at least you can hug the T-rex. You substitute the dinosaur for the flashlight, zip the bag, and "); }
        { yield return link(@"run to the pod.", @"run to the pod.", null); }
        { yield return text((StoryVar)" "); }
        { yield return lineBreak(); }
    }
    
    private void passage19_Init()
    {
        Passages[@"small plant"] = new StoryPassage(@"small plant", new string[] {  }, passage19_Main);
    }

    /// <summary>
    /// Lists the watch before the lighter, the reverse order of the other item passages, but the
    /// link targets are the same two keys.
    /// </summary>
    private IEnumerable<StoryOutput> passage19_Main()
    {
        { yield return text((StoryVar)"You're not sure why the small potted cactus speaks to you, but you like the thought of a bit of green in the pod. You wrap it in a sock and stuff it into the bag."); }
        { yield return lineBreak(); }
        { yield return lineBreak(); }
        { yield return text((StoryVar)"You're running out of space, but maybe you can get one last thing in there. Your eyes fall on "); }
        { yield return link(@"the watch your father gave you", @"the watch your father gave you", null); }
        { yield return text((StoryVar)". Next to it, you see "); }
        { yield return link(@"a lighter", @"a lighter", null); }
        { yield return text((StoryVar)"."); }
        { yield return lineBreak(); }
    }
    
    private void passage20_Init()
    {
        // Reached only through the cactus swap link, which appears only after small plant was
        // visited.
        Passages[@"Bring the T-rex instead of the cactus"] = new StoryPassage(@"Bring the T-rex instead of the cactus", new string[] {  }, passage20_Main);
    }

    /// <summary>
    /// Like run to the pod., this passage yields one fixed line with no links, so a reader who
    /// swaps the cactus stops here and never reaches the pod passage.
    /// </summary>
    private IEnumerable<StoryOutput> passage20_Main()
    {
        { yield return text((StoryVar)"Dobbeltklik på denne passage for at redigere den."); }
        { yield return lineBreak(); }
    }

    
    /// <summary>
    /// Declares no members of its own, so the story keeps no variables beyond what RuntimeVars
    /// provides. The constructor stores an instance of this type, which is what lets the typed Vars
    /// getter cast successfully.
    /// </summary>
    public class VarDefs : RuntimeVars
    {
    }
}
