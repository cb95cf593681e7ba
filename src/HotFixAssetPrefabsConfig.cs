using System;
using UnityEngine;
using UnityEngine.Serialization;
//预制体常用配置


[Serializable]
public class HotFixAssetPrefabsConfig
{
}
