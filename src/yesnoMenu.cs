/*
 * Runs a yes/no dialog whose prompt is one of three text objects, chosen by setType, with English
 * sprites loaded when the device language is not Japanese. Update records a yes or no press in
 * result, and getResult hands that answer out once, then clears it.
 */
using UnityEngine;
using GoogleMobileAds.Api;


public class yesnoMenu : MonoBehaviour {
    public GameObject[] btn_yesno;
    public GameObject[] text;

    clickBtn[] yesnoBtn;
    public int menu_type;

    /// <summary>
    /// 0 means no answer yet, 1 means yes, 2 means no.
    /// </summary>
    int result;

    // Use this for initialization
    void Start () {
        yesnoBtn = new clickBtn[2];
        yesnoBtn[0] = btn_yesno[0].GetComponent<clickBtn>();
        yesnoBtn[1] = btn_yesno[1].GetComponent<clickBtn>();

        // 言語
        var systemLanguage = Application.systemLanguage;
        if (systemLanguage.ToString() != "Japanese")
        {
            SpriteRenderer r;
            r = btn_yesno[0].GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/btn_w135_yes_en");
            r = btn_yesno[1].GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/btn_w135_no_en");
            r = text[0].GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/text_initialize_en");
            r = text[1].GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/text_rechoice_en");
            r = text[2].GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/text_backtotitle_en");

        }
    }

    // Update is called once per frame
    void Update () {
        if (yesnoBtn[0].getAction() == 1)
        {
            result = 1;
        }
        // Checked after yes, so if both report 1 in the same frame the stored answer is 2.
        if (yesnoBtn[1].getAction() == 1)
        {
            result = 2;
        }

    }

    public void setType(int type)
    {
        // Values above 2 fall back to the first prompt; setType(5) shows text[0].
        if (type> 2)
        {
            type = 0;
        }

        menu_type = type;
        text[0].SetActive(false);
        text[1].SetActive(false);
        text[2].SetActive(false);
        text[menu_type].SetActive(true);
        // Clearing here drops any answer left over from the dialog's previous use.
        result = 0;
    }

    public int getResult()
    {
        // Returning the answer resets it to 0, so each press is reported by only one call; later
        // calls return 0 until another press.
        if (result == 1)
        {
            result = 0;
            return 1;
        }
        else if (result == 2)
        {
            result = 0;
            return 2;
        }
        else
        {
            return 0;
        }
    }

}
