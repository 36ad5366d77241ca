using UnityEngine;


public enum AccountName
{
    /// <summary>
    /// Values follow declaration order, from JalvaNex as 0 to RenbeBex as 6.
    /// </summary>
    JalvaNex,
    GarleTec,
    BrameFen,
    TalriZa,
    BrataLio,
    SelvaLin,
    RenbeBex
};
