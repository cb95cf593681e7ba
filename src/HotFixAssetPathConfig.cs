/*
 * Component that only holds three public path strings, set per object.
 */
using UnityEngine;

public class HotFixAssetPathConfig:MonoBehaviour
{
    public string generateHierarchyPath;
    public string prefabPath;
    public string assetBundlePath;
}
