/*
 * Filters a player-entered name against a list of forbidden keys loaded from a text resource,
 * replacing each match with one asterisk before the result is passed on. Start fills the static
 * key array and finds the totalALL_net component on the same object. Both submit handlers read
 * their UIInput text, filter it and hand it to afer_check_inputName_02. The static checks need
 * Start to have run first, since forbidenKeys is null until then.
 */
using UnityEngine;

public class CheckInput : MonoBehaviour
{
	public UIInput inputField;
	public UIInput inputField_up_02;
	totalALL_net totalAll;

    string text_content;

	public static string[] forbidenKeys;

    public CheckInput()
    {

    }

    public void OnSubmitInputName_up_02()
    {
		text_content = forbidenWordTest(inputField_up_02.text);
		totalAll.afer_check_inputName_02(text_content);
    }


    void Start()
    {
		TextAsset asset = (Resources.Load("forbidenKey", typeof(TextAsset))) as TextAsset;
		// Splitting on both CR and LF with RemoveEmptyEntries gives one key per line for either
		// line ending, e.g. "a\r\nb\r\n" gives ["a","b"].
		forbidenKeys = asset.text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);

		//获取ALL_game_sound对象下的脚本组件
		totalAll = this.gameObject.GetComponent<totalALL_net>();
    }

    void Update()
    {

    }

    public void OnSubmitInputName()
    {
		text_content = forbidenWordTest(inputField.text);
		totalAll.afer_check_inputName_02(text_content);
    }
    
    
    /// <summary>
    /// 检查是否有禁词，如果有，替换并返回。
    /// 如果没有，返回原始值
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public static string forbidenWordTest(string msg)
    {
        for (int i = 0; i < forbidenKeys.Length; i++)
        {
            if (msg.Contains(forbidenKeys[i].Trim()))
            {
                print("find forbiden Word");
                // Each occurrence of a key becomes a single "*", so "abcd" with key "bc" becomes
                // "a*d"; keys run in file order, so a later key only sees the text left by earlier
                // ones.
                msg = msg.Replace(forbidenKeys[i].Trim(), "*");
            }
        }
        return msg;
    }
    
    /// <summary>
    /// 检查是否有禁词，如果有，返回true
    /// 如果没有，返回false
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public static bool isHaveForbidenWord(string msg)
    {
        for (int i = 0; i < forbidenKeys.Length; i++)
        {
            if (msg.Contains(forbidenKeys[i].Trim()))
            {
                print("have forbiden Word");
                // Stops at the first matching key, so later keys are not checked.
                return true;
            }
        }
        return false;
    }
}
