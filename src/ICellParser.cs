/*
 * Contract for turning table cell strings into floats, ints, strings, bools, enums, colors and
 * vectors; most getters also have an overload taking a default value.
 */
using UnityEngine;

interface ICellParser
{
    float GetFloat(string szCell);
    float GetFloat(string szCell, float def);
    int GetInt(string szCell);
    int GetInt(string szCell, int def);
    string GetStr(string szCell);
    bool GetBool(string szCell);
    bool GetBool(string szCell, bool def);
    T GetEnum<T>(string szCell);
    T GetEnum<T>(string szCell, T def);
    Color GetColor(string szCell);
    Vector3 GetVec3(string szCell);
    Vector3 GetVec3(string szCell, Vector3 def);
};
