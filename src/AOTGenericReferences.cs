/*
 * Keeps a static, read-only list of eight assembly file names in PatchedAOTAssemblyList. The
 * component's only method, RefMethods, has an empty body.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 泛型参考脚本
/// </summary>
public class AOTGenericReferences : MonoBehaviour
{

    //{ AOT assemblies stripped }
    public static readonly IReadOnlyList<string> PatchedAOTAssemblyList = new List<string>{
        "Microsoft.MixedReality.Toolkit.dll",
        "System.Core.dll",
        "System.dll",
        "UniTask.dll",
        "UnityEngine.AssetBundleModule.dll",
        "UnityEngine.CoreModule.dll",
        "UnityEngine.JSONSerializeModule.dll",
        "mscorlib.dll",
    };

    public void RefMethods()
    {

    }
}
