/*
 * Holds per-request callback data and per-bundle load state: the bundle, its pending create
 * request, queued callbacks and a root flag.
 */
using System;

public class BundleLoadingCallBackInfo
{
    public Guid requestId;
    public OnFinishLoadBundle callBackFunc;
    public object[] callBackParam;
}

// resource loading info
public class BundleLoadingInfo
{
    public UnityEngine.AssetBundle bundle = null;
    public UnityEngine.AssetBundleCreateRequest request = null;
    public System.Collections.Generic.List<BundleLoadingCallBackInfo> loadCallBack = null;
    public bool isRootBundle = false;
}
