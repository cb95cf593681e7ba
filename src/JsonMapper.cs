/*
 * Converts objects to and from JSON with JsonUtility. Types implementing IList are wrapped in
 * Pack's data field, because JsonUtility only handles objects at the top level. Null serializes as
 * "null", and ToObject maps "null" back to null for class types.
 */
using UnityEngine;

public static class JsonMapper 
{
    #region ToJson
    public static string ToJson<T>(T obj)
    {
        if (obj == null)
        {
            return "null";
        }
        else
        {
            //列表
            if (typeof(T).GetInterface("IList") != null)
            {
                var str = JsonUtility.ToJson(new Pack<T>{ data = obj});
                // Strips the wrapper. For example, {"data":[1,2]} has length 14, so Substring(8,
                // 5) drops the 8-character {"data": prefix and the closing brace, leaving [1,2].
                return str.Substring(8, str.Length - 9);
            }
            else
            {
                return JsonUtility.ToJson(obj);
            }
        }
    }
    #endregion
    #region ToObject
    public static T ToObject<T>(string json)
    {
        //json为空 且T为类 直接返回null
        if (json == "null" && typeof(T).IsClass)
        {
            return default(T);
        }
        else
        {
            //列表类
            if (typeof(T).GetInterface("IList") != null)
            {
                // Rebuilds the wrapper that ToJson removed, so [1,2] becomes {"data":[1,2]} before
                // it is parsed into Pack.
                json = "{\"data\":{data}}".Replace("{data}", json);
                return JsonUtility.FromJson<Pack<T>>(json).data;
            }
            else
            {
                return JsonUtility.FromJson<T>(json);
            }
        }
    }
    #endregion
    #region 数据结构
    private class Pack<T>
    {
        public T data;
    }
    #endregion
}
