using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Item : MonoBehaviour
{
    // item name
    public string name = "New item";
    private Sprite icon;
    // Start is called before the first frame update
    void Start()
    {
        // The icon is copied once at Start from an Image on the same object.
        Image spriteItem = GetComponent<Image>();

        if (spriteItem)
        {
            icon = spriteItem.sprite;
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    // gets item's sprite
    public Sprite GetIcon()
    {
        // Null before Start runs, or when the object has no Image component.
        return icon;
    }
}
