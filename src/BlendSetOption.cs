/*
 * Lists blend setups for rendering: opaque, normal, additive, cutout and two UI variants.
 */
using GPMSDK;
using UnityEngine;
using UnityEngine.Rendering;

public enum BlendSetOption
{
    Opaque,
    BlendNormal,
    BlendAdd,
    Cutout,
    BlendNormal_UI,
    BlendAdd_UI,
}
