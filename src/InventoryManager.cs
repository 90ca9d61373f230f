using UnityEngine;

public class InventoryManager : MonoBehaviour
{
    // Set in Awake, so that other objects' Start finds it.
    public static InventoryManager instance;

    void Awake()
    {
        instance = this;
    }
}
