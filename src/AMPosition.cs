/*
 * Two placements: Top has value 0 and Bottom has value 1.
 */
using UnityEngine;


public enum AMPosition
{
    Top,
    Bottom,
};
