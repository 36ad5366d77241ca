/*
 * Two game kinds: Game3D has value 0 and Game2D has value 1.
 */
using UnityEngine;


public enum GameType
{
    Game3D,
    Game2D
};
