/*
 * Downloads an asset bundle in two stages behind a loading screen, switching among four status
 * images. One second after Start, Update launches checkURLProcess, which fetches a list of bundle
 * URLs and a version number from the first reachable checkURLS entry. Once isAlreadyGetURLS is
 * set, Update launches downloadObbFile, which tries each bundle URL in turn while Update mirrors
 * its progress into the bar. When every URL of a stage has failed, a tap restarts from the list
 * fetch, and success clears isSmallPackage, which stops all Update work.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System;
/// <summary>
/// class downloadandcheckobb downloand obb trên server về device
/// </summary>
public class DownLoadAndCheckObb : MonoBehaviour
{
    /// <summary>
    /// URLS
    /// </summary>
    public string[] checkURLS;

    WWW checkURLSWWW;

    public static bool isSmallPackageVersion = true;

    public static bool isSmallPackage = true;
    /// <summary>
    /// URL
    /// </summary>
    private int checkURLSIndex = 0;
    /// <summary>
    /// Da lay URL
    /// </summary>
    private bool isAlreadyGetURLS;
    /// <summary>
    /// Bat dau tai file tus server
    /// </summary>
    private bool isStartDownloadCheckURL;

    private WWW obbWWW;

    public static bool isLoadFileComplete = false;

    private float startTime;

    private bool isStartDownloadObb;

    public string[] obbDownloadURLs;

    private int nowDownloadUrlIndex;

    /// <summary>
    /// Version read from the first line of the URL list and passed to LoadFromCacheOrDownload, so a
    /// changed number fetches a new copy instead of the cached one.
    /// </summary>
    private int nowVersionNum;

    public UIProgressBar loadingProgressBar;

    public GameObject img_updating;

    public GameObject img_updatingErr;

    public GameObject img_checkConfig;

    public GameObject img_initGame;

    /// <summary>
    /// Non-blank only after every URL of a stage has failed; Update then treats a mouse press as a
    /// retry request.
    /// </summary>
    private string errStr = string.Empty;

    private void Start()
    {
        img_checkConfig.SetActive(true);
        img_updating.SetActive(false);
        img_updatingErr.SetActive(false);
        img_initGame.SetActive(false);
        startTime = Time.time;
    }
    private void Update()
    {
        if (isSmallPackage == true)
        {
            if (Time.time - startTime >= 1f && isStartDownloadCheckURL == false)
            {
                StartCoroutine(checkURLProcess());
                isStartDownloadCheckURL = true;
            }

            if (Time.time - startTime >= 1f && isStartDownloadObb == false && isAlreadyGetURLS == true)
            {
                StartCoroutine(downloadObbFile());
                isStartDownloadObb = true;
            }

            if (isLoadFileComplete == false && obbWWW != null)
            {
                float nowProgress = 0f;
                nowProgress = obbWWW.progress;
                // Holds the bar at 0.98 until completion, e.g. progress 0.99 shows as 0.98; at
                // exactly 1 the init image appears but the bar still reads 0.98.
                if (obbWWW.progress >= 0.98f)
                {
                    nowProgress = 0.98f;
                }
                if (obbWWW.progress == 1f)
                {
                    img_checkConfig.SetActive(false);
                    img_updating.SetActive(false);
                    img_updatingErr.SetActive(false);
                    img_initGame.SetActive(true);
                }
                loadingProgressBar.value = nowProgress;
            }

            if (errStr.Trim().Equals(string.Empty) == false)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    // Resets both indices and the download guard so that, once the list fetch
                    // succeeds again, Update restarts downloadObbFile from the first bundle URL.
                    nowDownloadUrlIndex = 0;
                    checkURLSIndex = 0;
                    loadingProgressBar.value = 0f;
                    isAlreadyGetURLS = false;
                    isStartDownloadObb = false;
                    StartCoroutine(checkURLProcess());
                    errStr = string.Empty;
                }
            }
        }
    }

    private void OnGUI()
    {
        if (isSmallPackageVersion == true)
        {

        }
    }

    private IEnumerator downloadObbFile()
    {
        MonoBehaviour.print(obbDownloadURLs.Length + ":" + nowDownloadUrlIndex);
        obbWWW = WWW.LoadFromCacheOrDownload(obbDownloadURLs[nowDownloadUrlIndex].Trim(), nowVersionNum);
        yield return obbWWW;
        if (obbWWW.error == null)
        {
            img_checkConfig.SetActive(false);
            img_updating.SetActive(false);
            img_updatingErr.SetActive(false);
            img_initGame.SetActive(true);
            AssetBundle ab = obbWWW.assetBundle;
            // Records completion in PlayerPrefs under isLoadFileComplete and saves at once,
            // alongside the static flag.
            PlayerPrefs.SetInt("isLoadFileComplete", 1);
            PlayerPrefs.Save();
            isLoadFileComplete = true;
            isStartDownloadObb = true;
            // Clearing isSmallPackage disables the whole Update body, so no progress or retry
            // handling runs while the splash scene loads additively.
            isSmallPackage = false;
            Application.LoadLevelAdditiveAsync("splash_scene_01");
        }
        else
        {
            errStr = obbWWW.error;
            // With three URLs, failures at index 0 and 1 move on to 1 and 2, and a failure at 2
            // shows the error image and waits for a tap.
            if (nowDownloadUrlIndex < obbDownloadURLs.Length - 1)
            {
                nowDownloadUrlIndex++;
                errStr = string.Empty;
                StartCoroutine(downloadObbFile());
            }
            else
            {
                MonoBehaviour.print("clound not download obb");
                errStr = "error: Touch screen to download again";
                img_checkConfig.SetActive(false);
                img_updating.SetActive(false);
                img_updatingErr.SetActive(true);
                img_initGame.SetActive(false);
            }
        }
    }

    private IEnumerator checkURLProcess()
    {
        checkURLSWWW = new WWW(checkURLS[checkURLSIndex].Trim());
        yield return checkURLSWWW;
        if (checkURLSWWW.error == null)
        {
            string[] obbPatchURLS = Tools.splitStrByLine(checkURLSWWW.text);
            obbDownloadURLs = new string[obbPatchURLS.Length];
            for (int i = 0; i < obbDownloadURLs.Length; i++)
            {
                // Each line is expected as url|version; only lines containing '|' fill their slot,
                // and the first line must carry an integer after '|' or Split or Convert throws.
                if (obbPatchURLS[i].Contains("|") == true)
                {
                    obbDownloadURLs[i] = obbPatchURLS[i].Split('|')[0];
                }
                if (i == 0)
                {
                    nowVersionNum = Convert.ToInt32(obbPatchURLS[i].Split('|')[1]);
                }
            }
            isAlreadyGetURLS = true;
            img_checkConfig.SetActive(false);
            img_updating.SetActive(true);
            img_updatingErr.SetActive(false);
            img_initGame.SetActive(false);
        }
        else
        {
            errStr = checkURLSWWW.error;
            // Moves on to the next check URL and clears the error at once, so no tap is asked for
            // until the last entry fails.
            if (checkURLSIndex < checkURLS.Length - 1)
            {
                checkURLSIndex++;
                errStr = string.Empty;
                StartCoroutine(checkURLProcess());
            }
            else
            {
                errStr = "error: Touch screen to download again";
                img_checkConfig.SetActive(false);
                img_updating.SetActive(false);
                img_updatingErr.SetActive(true);
                img_initGame.SetActive(false);
            }
        }
    }
}
