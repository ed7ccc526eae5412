// Stand-in for 2D Toolkit: the two components the game names, empty; only `enabled` is used.
using UnityEngine;

public class tk2dButton : MonoBehaviour { }

public class tk2dSpriteCollectionData : MonoBehaviour { }
