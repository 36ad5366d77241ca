/*
 * Three billboard modes: Normal is 0, Horizontal 1, Vertical 2.
 */
using UnityEngine;

public enum RenderBillBoardType
{
    Normal,
    Horizontal,
    Vertical,
};
