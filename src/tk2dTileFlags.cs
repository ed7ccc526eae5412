/*
 * Tile flip and rotation flags sit in bits 24 to 26, which leaves the lower 24 bits clear.
 */
using UnityEngine;
using System;

[Flags]
public enum tk2dTileFlags
{
    None = 0,
    FlipX =	1 << 24,
    FlipY =	1 << 25,
    Rot90 =	1 << 26
}
