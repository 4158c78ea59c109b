/*
 * Drives a tutorial screen with four topic buttons and two back buttons, swapping in English
 * sprites at startup when the device language is not Japanese. Start caches each button's clickBtn
 * component and leaves only the menu visible; Update then calls btnWork every frame, which polls
 * those components. A topic press switches to a detail view showing one text panel and the small
 * back button, btn_back2 returns to the menu, and btn_back1 deactivates this whole object. Start
 * must run before btnWork because the cached components are only filled there.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class tutorial : MonoBehaviour {
    public GameObject basePage;
    public GameObject btn_menu1, btn_menu2, btn_menu3, btn_menu4;
    public GameObject btn_back1;
    public GameObject text_menu1, text_menu2, text_menu3, text_menu4;
    public GameObject header_menu0, header_menu1, header_menu2, header_menu3, header_menu4;
    public GameObject btn_back2;

    /// <summary>
    /// Index 0 to 3 matches btn_menu1 to btn_menu4; the switch in btnWork relies on this order to
    /// pick text_menu1 to text_menu4.
    /// </summary>
    clickBtn[] baseBtn;
    clickBtn baseBack1;
    clickBtn baseBack2;

    // Use this for initialization
    void Start () {
        baseBtn = new clickBtn[4];
        baseBtn[0] = btn_menu1.GetComponent<clickBtn>();
        baseBtn[1] = btn_menu2.GetComponent<clickBtn>();
        baseBtn[2] = btn_menu3.GetComponent<clickBtn>();
        baseBtn[3] = btn_menu4.GetComponent<clickBtn>();

        baseBack1 = btn_back1.GetComponent<clickBtn>();
        baseBack2 = btn_back2.GetComponent<clickBtn>();

        text_menu1.SetActive(false);
        text_menu2.SetActive(false);
        text_menu3.SetActive(false);
        text_menu4.SetActive(false);
        btn_back2.SetActive(false);

        // 言語
        var systemLanguage = Application.systemLanguage;
        // The enum's name is compared, so every other value, including an unknown language, takes
        // the English branch.
        if (systemLanguage.ToString() != "Japanese")
        {
            SpriteRenderer r;
            // The renderer is looked up from the cached clickBtn, so it is the one on btn_menu1
            // itself.
            r = baseBtn[0].GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/tutorial_btn_about_en");
            r = baseBtn[1].GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/tutorial_btn_draw_en");
            r = baseBtn[2].GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/tutorial_btn_console_en");
            r = baseBtn[3].GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/tutorial_btn_continue_en");
            r = btn_back1.GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/start_menu_back_en");
            r = btn_back2.GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/btn_back_small_en");
            r = text_menu1.GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/text_about_en");
            r = text_menu2.GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/text_draw_en");
            r = text_menu3.GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/text_console_en");
            r = text_menu4.GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/text_continue_en");
            r = header_menu0.GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/header_top_en");
            r = header_menu1.GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/header_about_en");
            r = header_menu2.GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/header_draw_en");
            r = header_menu3.GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/header_console_en");
            r = header_menu4.GetComponent<SpriteRenderer>();
            r.sprite = Resources.Load<Sprite>("Img/english/header_continue_en");
        }
    }

    // Update is called once per frame
    void Update () {
        btnWork();
    }

    void btnWork()
    {
        // Each hit hides all four texts before showing one, so if two buttons report 1 in the same
        // frame, the higher index wins; presses at 1 and 3 leave text_menu4 shown.
        for (int i = 0; i < 4; i++)
        {
            if (baseBtn[i].getAction() == 1)
            {
                text_menu1.SetActive(false);
                text_menu2.SetActive(false);
                text_menu3.SetActive(false);
                text_menu4.SetActive(false);

                switch (i)
                {
                    case 0:
                        text_menu1.SetActive(true);
                        break;
                    case 1:
                        text_menu2.SetActive(true);
                        break;
                    case 2:
                        text_menu3.SetActive(true);
                        break;
                    case 3:
                        text_menu4.SetActive(true);
                        break;
                    default:
                        break;
                }

                // In the detail view btn_back2 is the only button left active, so btn_back2 is the
                // only way back to the menu.
                btn_back2.SetActive(true);
                btn_menu1.SetActive(false);
                btn_menu2.SetActive(false);
                btn_menu3.SetActive(false);
                btn_menu4.SetActive(false);
                btn_back1.SetActive(false);

            }
        }

        if (baseBack1.getAction() == 1)
        {
            // Deactivating the object carrying this component also stops its Update, so no further
            // buttons are polled until something reactivates it.
            gameObject.SetActive(false);
        }

        // Restores the state Start set up: menu buttons and btn_back1 visible, every text panel
        // and btn_back2 hidden.
        if (baseBack2.getAction() == 1)
        {
            btn_menu1.SetActive(true);
            btn_menu2.SetActive(true);
            btn_menu3.SetActive(true);
            btn_menu4.SetActive(true);

            text_menu1.SetActive(false);
            text_menu2.SetActive(false);
            text_menu3.SetActive(false);
            text_menu4.SetActive(false);

            btn_back1.SetActive(true);
            btn_back2.SetActive(false);
        }
    }

}
