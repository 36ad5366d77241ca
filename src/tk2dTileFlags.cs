/*
 * Flags in bits 24 to 26, which can be combined with bitwise OR.
 */
using UnityEngine;

[System.FlagsAttribute]
public enum tk2dTileFlags
{
    None = 0,
    FlipX = 1 << 24,
    FlipY = 1 << 25,
    Rot90 = 1 << 26,
};
