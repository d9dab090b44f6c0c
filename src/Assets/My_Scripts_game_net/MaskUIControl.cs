/*
 * Shows a panel with a text label over the screen and hides it again after a timeout or, in touch
 * mode, on a click. Each show method stores the text, resets the dot step, records the start time,
 * sets the timeout and activates the panel. Update polls every frame: it appends cycling dots to
 * the text, checks for a click in touch mode and hides the panel once stayTime seconds have
 * passed.
 */
using UnityEngine;

public class MaskUIControl : MonoBehaviour {

    // 小遮罩面板
    public GameObject panel_mask;
    public UILabel lab_maskContent;
    // 是否播放动画
    private static bool isDoAnimation = false;
    private float lastCheckTime = 0;
    /// <summary>
    /// Public and static, so other code can ask whether a mask is up. Every show method sets it,
    /// and only dismissMask clears it.
    /// </summary>
    public static bool isShowMaskNow = false;
    private float startShowMaskTime;
    private int aniStep = 0;
    // 遮罩显示时间
    private float stayTime = 8;
    private bool isTouchScreenMode = false;
    // 内容
    private static string maskNoticeContent = string.Empty;
	// Use this for initialization
	void Start () {
	    DontDestroyOnLoad(this);
	
	}
	
	// Update is called once per frame
	void Update () {

        if (isTouchScreenMode)
        {
            if (Input.GetMouseButtonDown(0))
            {
                dismissMask();
            }
        }

	    if (isDoAnimation)
        {
            // Advances one frame every 0.8 s. Steps 0 to 3 append zero to three " ." to the text,
            // so one full cycle takes 3.2 s.
            if (Time.time - lastCheckTime >= 0.8f)
            {
                if (aniStep > 3)
                {
                    aniStep = 0;
                }
                lastCheckTime = Time.time;
                if(aniStep == 0)
                {
                    lab_maskContent.text =  maskNoticeContent;
                }
                if (aniStep == 1)
                {
                    lab_maskContent.text = maskNoticeContent +" .";
                }
                if (aniStep == 2)
                {
                    lab_maskContent.text = maskNoticeContent +" . .";
                }
                if (aniStep == 3)
                {
                    lab_maskContent.text = maskNoticeContent + " . . .";
                }
                aniStep ++;
            }
        }
        
        // The isShowMaskNow check stops dismissMask from firing on every later frame. Example:
        // showMask at t=10 with stayTime 8 hides the panel on the first frame at or after t=18.
        if (Time.time - startShowMaskTime >= stayTime && isShowMaskNow)
        {
            dismissMask();
            stayTime = 8;
        }
	}
    // 显示遮罩
    public void showMask(string noticeContent,bool isAnimation)
    {
        maskNoticeContent = noticeContent;
        // 是否逐个字显示动画
        isDoAnimation = isAnimation;
        // 设置显示内容
        lab_maskContent.text = maskNoticeContent;
        // 动画步骤清零
        aniStep = 0;
        // 设置正在显示遮罩
        isShowMaskNow = true;
        // 停留时间
        stayTime = 8;
        // 开始显示时间
        startShowMaskTime = Time.time;
        // 非触摸模式
        isTouchScreenMode = false;
        // 显示遮罩
        panel_mask.SetActive(true);
    }
    // 带隐藏时间
    public void showMask(string noticeContent, bool isAnimation,float stayTime)
    {
        // This duration in seconds replaces the 8-second default. It is counted from
        // startShowMaskTime, which is set below.
        this.stayTime = stayTime;
        maskNoticeContent = noticeContent;
        // 是否逐个字显示动画
        isDoAnimation = isAnimation;
        // 设置显示内容
        lab_maskContent.text = maskNoticeContent;
        // 动画步骤清零
        aniStep = 0;
        // 设置正在显示遮罩
        isShowMaskNow = true;
        // 开始显示时间
        startShowMaskTime = Time.time;
        // 非触摸模式
        isTouchScreenMode = false;
        // 显示遮罩
        panel_mask.SetActive(true);
    }

    // 带触摸屏幕的提示
    public void showMaskTouchDismiss(string noticeContent,bool isAnimation)
    {
        stayTime = stayTime;
        // Appends three line breaks and a touch-to-continue prompt; when the animation is on, the
        // dots follow this prompt.
        maskNoticeContent = noticeContent + "\r\n\r\n\r\n触摸屏幕继续游戏";
        // 是否逐个字显示动画
        isDoAnimation = isAnimation;
        // 设置显示内容
        lab_maskContent.text = maskNoticeContent;
        // 动画步骤清零
        aniStep = 0;
        // 设置正在显示遮罩
        isShowMaskNow = true;
        // 开始显示时间
        startShowMaskTime = Time.time;
        // 40秒自动消失
        stayTime = 40f;
        // 有触摸模式
        isTouchScreenMode = true;
        // 显示遮罩
        panel_mask.SetActive(true);
    }
    // 隐藏遮罩
    public void dismissMask()
    {
        isShowMaskNow = false;
        panel_mask.SetActive(false);
    }
}
