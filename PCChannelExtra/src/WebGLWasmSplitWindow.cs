/*
 * Collects the wasm code indices reported through OnFetchJs, maps them to function names through a
 * downloaded symbol table, and uploads the merged name list. Update does nothing unless
 * isOpenWasmSplit is set. While it is set, Update refreshes the counters and, in the Applying
 * state, calls ApplyWasmSplitFetchJs every frame. The symbol table is fetched once and cached
 * through SymbolState. The function-name list is kept in order and without duplicates by
 * funNameLines and funNameSet together. Report downloads the names already on the server, merges
 * in the new names, and posts the whole list back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 数据上报
/// </summary>
public class WebGLWasmSplitWindow
{
    private bool isOpenWasmSplit = false;
    private string wasmCodeProjName = String.Empty;
    private string symbolVersion = String.Empty;
    private int applyWasmCodeCountInFrame = 10;
    /// <summary>
    /// Symbol lookup from code index to function name, filled by DownLoadSymbol. symbolFunMap holds
    /// the reverse mapping.
    /// </summary>
    private Dictionary<string, string> symbolIndexMap;
    private Dictionary<string, string> symbolFunMap;

    private SymbolState symbolState = SymbolState.None;

    /// <summary>
    /// Counts the distinct code indices accepted by OnFetchJs.
    /// </summary>
    private int newCount = 0;

    private Text infoTxt;
    private Text consoleTxt;
    
    /// <summary>
    /// Ordered list of function names to upload; funNameSet mirrors it so that a name is added at
    /// most once.
    /// </summary>
    private List<string> funNameLines = new();
    private HashSet<string> funNameSet = new();
    private HashSet<string> newCodeIndexSet = new();
    private int applyIndex = 0;
    private State state = State.None;

    #region 初始化
    
    public void Initialize(GameObject window)
    {
    }

    #endregion
    
    #region 每帧

    public void Update()
    {
        if (!isOpenWasmSplit)
        {
            return;
        }
        
        UpdateInfoTxt();

        if (state == State.Applying)
        {
            ApplyWasmSplitFetchJs();
        }
    }

    #endregion

    #region 面板操作

    private void UpdateInfoTxt()
    {
        infoTxt.text = String.Format("当前数量:{0}个，新增数量:{1}个", funNameLines.Count, newCount);
    }

    /// <summary>
    /// Uploading needs the symbol table first, because Report resolves every collected index
    /// through symbolIndexMap.
    /// </summary>
    private void OnClickReportBtn()
    {
        DownLoadSymbol(succ =>
            {
                if (succ)
                {
                    Report();
                    return;
                }

                consoleTxt.text = "下载Symbol失败，请检查CDN与版本号！！！";
            });
    }

    /// <summary>
    /// Once the symbol table is ready, switching to Applying makes Update call
    /// ApplyWasmSplitFetchJs on each frame.
    /// </summary>
    private void OnClickApplyBtn()
    {
        DownLoadSymbol(succ =>
            {
                if (succ)
                {
                    state = State.Applying;
                    return;
                }

                consoleTxt.text = "下载Symbol失败，请检查CDN与版本号！！！";
            });
    }
    
    
    #endregion
    
    #region Code读取

    /// <summary>
    /// The same name is used for the download path and the upload file name. For example, a project
    /// name "abc" gives wasmsplit_code_abc.txt.
    /// </summary>
    private string GetWasmSplitTxtName()
    {
        return $"wasmsplit_code_{wasmCodeProjName}.txt";
    }

    private void Download(bool isOutputConsole, Action<bool> complete)
    {
        if (isOutputConsole)
        {
            consoleTxt.text = "正在下载已收集代码...";
        }
        
        // The download location comes from the report URL by replacing its /profile/report path
        // with /json, then appending the file name.
        string url = WebGLChannelAgent.platSetting.reportUrl.Replace("/profile/report", "/json");
        string reportUrl = $"{url}/{GetWasmSplitTxtName()}";
        Debug.LogErrorFormat("[WebGLWasmSplit] Download: {0}", reportUrl);
        UtilU3d.RequestGet(reportUrl, (isSucc,content) =>
        {
            if (!isSucc)
            {
                if (isOutputConsole)
                {
                    consoleTxt.text = "下载失败，如果不是首次收集，请检查！";
                }
                
                complete?.Invoke(false);
                return;
            }
            
            if (isOutputConsole)
            {
                consoleTxt.text = "下载成功, 请开始收集";
            }

            // One function name per line. Empty lines, such as one after a trailing newline, are
            // skipped, and names already held are not added again, so repeated downloads only
            // append new names.
            var list = content.Split("\n", StringSplitOptions.None);
            for (int i = 0; i < list.Length; i++)
            {
                var funName = list[i];
                if (string.IsNullOrEmpty(funName))
                {
                    continue;
                }
                if (funNameSet.Contains(funName))
                {
                    continue;
                }

                funNameSet.Add(funName);
                funNameLines.Add(funName);
            }
            
            UpdateInfoTxt();
            
            complete?.Invoke(true);
        }, 60);
    }
    
    /// <summary>
    /// With Succ the cached table is reused at once. While state is Downloading, a second call
    /// returns without invoking complete.
    /// </summary>
    private void DownLoadSymbol(Action<bool> complete)
    {
        if (symbolState == SymbolState.Succ)
        {
            complete?.Invoke(true);
            return;
        }
        
        if (symbolState == SymbolState.None)
        {
            consoleTxt.text = "正在下载Symbol...";
            
            symbolState = SymbolState.Downloading;
            string updateUrl = $"{WebGLUpdateUrl.GetUpdateUrl().Replace("/StreamingAssets", "")}/wasm_symbols_{symbolVersion}.txt";
            Debug.LogErrorFormat("[WebGLWasmSplit] 下载Symbol {0}", updateUrl);
            UtilU3d.RequestGet(updateUrl, (isSucc,content) =>
            {
                if (!isSucc)
                {
                    // Resetting to None lets a later call try the download again.
                    symbolState = SymbolState.None;
                    consoleTxt.text = "下载Symbol失败，请检查！";
                    complete?.Invoke(false);
                    return;
                }
                
                consoleTxt.text = "下载Symbol成功";
                    
                symbolIndexMap = new Dictionary<string, string>();
                symbolFunMap = new Dictionary<string, string>();
                
                var lineArray = content.Split("\n", StringSplitOptions.None);
                foreach (var line in lineArray)
                {
                    if (string.IsNullOrEmpty(line))
                    {
                        continue;
                    }
                    // Each line must be "index#name". A line without exactly one '#' is skipped,
                    // and a later line with the same index or name overwrites the earlier one.
                    var keyValue = line.Split('#', StringSplitOptions.None);
                    if (keyValue.Length == 2)
                    {
                        var codeIndex = keyValue[0];
                        var funName = keyValue[1];
                        symbolIndexMap[codeIndex] = funName;
                        symbolFunMap[funName] = codeIndex;
                    }
                }

                symbolState = SymbolState.Succ;
                
                complete?.Invoke(true);
            }, 60);
        }
    }
    
    #endregion

    #region 上报代码
    
    /// <summary>
    /// Indices are counted only while collecting, and each distinct index is counted once.
    /// </summary>
    public void OnFetchJs(string codeIndex)
    {
        if (!isOpenWasmSplit)
        {
            return;
        }
        
        if (state != State.Collecting)
        {
            return;
        }
        
        if (newCodeIndexSet.Contains(codeIndex))
        {
            return;
        }

        newCodeIndexSet.Add(codeIndex);
        newCount++;
    }

    private void Report()
    {
        // Reporting makes OnFetchJs ignore new indices until the state returns to Collecting
        // below.
        state = State.Reporting;

        consoleTxt.text = $"正在上传，正在取服务器数据....";
        
        // The merge runs whether or not the download succeeded. On failure it works only from the
        // names already held.
        Download(false, isSucc =>
        {
            consoleTxt.text = $"正在取服务器数据完成，开始上传新数据...";
            foreach (var codeIndex in newCodeIndexSet)
            {
                // One index missing from the symbol table aborts the whole report and sets the
                // state to None, so nothing is uploaded.
                if (false == symbolIndexMap.TryGetValue(codeIndex, out var funcName))
                {
                    Debug.LogErrorFormat("符号表中没有记录:{0}", codeIndex);
                    state = State.None;
                    consoleTxt.text = $"符号表异常！！！上报操作中止";
                    return;
                }

                if (funNameSet.Contains(funcName) == false)
                {
                    funNameSet.Add(funcName);
                    funNameLines.Add(funcName);
                }
            }
            
            // Names are joined with "\n" and no trailing newline; for example, "a" and "b" become
            // "a\nb", which Download splits back the same way.
            var funcNameContentBuilder = new StringBuilder();
            for (int i = 0; i < funNameLines.Count; i++)
            {
                funcNameContentBuilder.Append(funNameLines[i]);
                if (i != funNameLines.Count -1)
                {
                    funcNameContentBuilder.Append("\n");
                }
            }

            string content = funcNameContentBuilder.ToString();
            string key = GetWasmSplitTxtName();
            
            string report = WebGLChannelAgent.platSetting.reportUrl;
            WWWForm form = new WWWForm();
            form.AddBinaryData("file", Encoding.Default.GetBytes(content), key, "application/json");
            UtilU3d.RequestPostWWWForm($"{report}?game_id=wc08_cn_dev", form, ReportCallBack, 120);
            
            // Collecting resumes as soon as the post is issued, before ReportCallBack reports the
            // result.
            state = State.Collecting;
            
        });
    }

    private void ReportCallBack(bool succ, string info)
    {
        if (succ)
        {
            consoleTxt.text =  "上报成功";
        }
        else
        {
            consoleTxt.text =  $"上报失败：{info}";
        }
    }
    
    #endregion

    #region 应用Wasm分包方案
    
    private void ApplyWasmSplitFetchJs()
    {
    }
    
    #endregion
    
    private enum State
    {
        None,
        Collecting,
        Reporting,
        Applying
    }

    private enum SymbolState
    {
        None,
        Downloading,
        Succ,
    }
}
