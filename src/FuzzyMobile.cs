/*
 * Serializable phone string plus a type, with two type constants.
 */
using System;

[Serializable]
public class FuzzyMobile
{
    public string fuzzyMobile;
    public string type;
    public const string CUTTENT_TYPE = "CURRENT-ACCOUNT";
    public const string BIND_TYPE = "BIND-PHONE";
}
