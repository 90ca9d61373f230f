/*
 * Declares a Watch item type, adding nothing to InteractibleItemController's inherited behaviour.
 */
using UnityEngine;

public class Watch : InteractibleItemController
{
}
