/*
 * Loads saved accounts into the account-select UI. When account.json is missing from the device
 * storage path, StartComponent first copies it from StreamingAssets into persistentDataPath. It
 * then parses the file into loginData and hands each entry to
 * ListenerFrameComponent.Instance.accountSelect by index. SaveToLocal instead replaces loginData
 * with generated accounts and writes them to account.json.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VallezaFramework;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// 账户本地加载场景组件
/// </summary>
public class AccountLocalLoadSceneComponent : SceneComponent
{
    public List<LoginData> loginData;

    public void SaveToLocal()
    {
        loginData.Clear();
        // Builds 51 entries (i from 1 to 51), setting userName, password and name all to "mr" plus
        // i, from mr1 up to mr51.
        for (int i = 1; i <=51; i++)
        {
            LoginData tempData = new LoginData();
            tempData.userName = "mr" + i;
            tempData.password = "mr" + i;
            tempData.name =  "mr" + i;
            loginData.Add(tempData);
        }

        // JsonMapper serializes the list as a bare JSON array, which the ToObject call in
        // StartComponent can read back.
        string strData = JsonMapper.ToJson(loginData);
        FileOperationComponent.SaveTextToLoad(DataFrameComponent.Path_DeviceStorage(false), "account.json",
            strData);
    }


    /// <summary>
    /// Reads sourcePath with UnityWebRequest, then writes the response text to destinationPath
    /// joined with "/" and fileName, creating the directory first if needed.
    /// </summary>
    async UniTask CopyStreamingAssetsPathToPersistentDataPath(string sourcePath, string destinationPath,string fileName)
    {
        // 使用UnityWebRequest来加载可读文件的内容
        using UnityWebRequest request = UnityWebRequest.Get(sourcePath);
        try
        {
            // 发送异步请求
            await request.SendWebRequest();
            // 检查目标路径是否存在，如果不存在则创建
            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }

            // 将读取到的内容写入目标路径的可写文件
            AotGlobal.SaveTextToLoad(
                AotGlobal.StringBuilderString(new string[] { destinationPath+"/", fileName }),
                request.downloadHandler.text);
        }
        catch (Exception ex)
        {
            // 处理请求失败的情况
            AotDebug.Log(AotGlobal.StringBuilderString(new string[] { "访问错误:", ex.ToString(), request.url, ":" + request.responseCode }));
            
            // Any exception from the request or the write ends up here. The method waits 0.2 s and
            // calls itself with the same arguments, with no attempt limit, so it keeps trying
            // until one attempt completes.
            await UniTask.Delay(TimeSpan.FromSeconds(0.2f));
            
            await CopyStreamingAssetsPathToPersistentDataPath(sourcePath, destinationPath,fileName);
        }
    }

    /// <summary>
    /// Being async void, this cannot be awaited by its caller. Everything after the awaited copy
    /// runs only once the copy has finished.
    /// </summary>
    public override async void StartComponent()
    {
        if (!File.Exists(AotGlobal.StringBuilderString(new string[] {AotGlobal.GetDeviceStoragePath(false),"/account.json"})))
        {
            Debug.Log("本地未找到,拷贝文件");
            #region 使用Unity自带的UnityWebRequest来加载可读文件路径的内容
            await CopyStreamingAssetsPathToPersistentDataPath(
                AotGlobal.StringBuilderString(new string[] { Application.streamingAssetsPath,"/account.json" }),
                Application.persistentDataPath,"/account.json"
            );
            #endregion
        }

        // The file is checked again after the copy. If it is still absent, loginData becomes an
        // empty list and no items are added.
        if (File.Exists(DataFrameComponent.Path_DeviceStorage(false)+"/account.json"))
        {
            loginData = JsonMapper.ToObject<List<LoginData>>(FileOperationComponent.GetTextToLoad(
                DataFrameComponent.Path_DeviceStorage(false),"account.json"));
        }
        else
        {
            loginData = new List<LoginData>();
        }
        
        for (int i = 0; i < loginData.Count; i++)
        {
            // The list index i is passed as the first argument, together with the entry's three
            // strings.
            ListenerFrameComponent.Instance.accountSelect.AddAccountSelectItem(i,loginData[i].userName,loginData[i].password,loginData[i].name);
        }
    }

    public override void EndComponent()
    {
    }
}
