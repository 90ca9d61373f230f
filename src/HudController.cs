/*
 * Exposes one public UI Text field, timer; nothing here reads or writes it.
 */
using UnityEngine;
using UnityEngine.UI;
public class HudController : MonoBehaviour
{
    public Text timer;
}
