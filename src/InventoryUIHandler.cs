using UnityEngine;

public class InventoryUIHandler : MonoBehaviour
{
    InventoryManager invetory;

    // Start is called before the first frame update
    void Start()
    {
       // Read once in Start; if InventoryManager.instance is set later, this field stays null.
       invetory = InventoryManager.instance;

    }

    // Update is called once per frame
    void Update()
    {
    }
    void UpdateInvetoryUI()
    {

    }
}
