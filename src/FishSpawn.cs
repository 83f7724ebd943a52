/*
 * An empty component that BuildScene attaches and hands to the game.
 */
using UnityEngine;

public class FishSpawn : MonoBehaviour {
}
