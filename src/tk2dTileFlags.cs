/*
 * Combinable flags at bits 24 to 26; bits 0–23 are unused here.
 */
using UnityEngine;

[System.Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 1 << 24,
	FlipY = 1 << 25,
	Rot90 = 1 << 26,
}
