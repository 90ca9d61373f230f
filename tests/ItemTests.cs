/*
 * Checks two Start hooks: AddComponent already runs each component's Awake, and
 * SendMessage("Start") then calls Start on every component of that object, so each test builds its
 * objects before sending Start.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ItemTests
{
    [Fact]
    public void StartTakesTheIconFromTheImageOnItsObject()
    {
        var withImage = new GameObject();
        var sprite = new Sprite();
        withImage.AddComponent<Image>().sprite = sprite;
        var item = withImage.AddComponent<Item>();
        var bare = new GameObject().AddComponent<Item>();

        withImage.SendMessage("Start");
        bare.gameObject.SendMessage("Start");

        Assert.Same(sprite, item.GetIcon());
        Assert.Null(bare.GetIcon());
    }

    [Fact]
    public void InventoryUIHandlerFindsTheInventoryManager()
    {
        // The manager is added first, so its Awake has set InventoryManager.instance before the
        // handler gets Start.
        var manager = new GameObject().AddComponent<InventoryManager>();
        var handler = new GameObject().AddComponent<InventoryUIHandler>();

        handler.gameObject.SendMessage("Start");

        var invetory = typeof(InventoryUIHandler).GetField("invetory", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.Same(manager, invetory.GetValue(handler));
    }
}
