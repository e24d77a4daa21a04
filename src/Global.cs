/*
 * A persistent singleton that routes purchases. The Get methods and GetProps take item codes 0 to
 * 5. On Android they pass the code to BuyCoinsOrPropsOrResurrection on the object returned by
 * ADManager.getInstance; elsewhere they report success at once. Results come back through
 * ReceivePaySucessInformation or ReceivePayFailInformation. These store the item key and flags,
 * then call AddCoins, which matches the key and runs a Buy helper that updates Gameinfo money and
 * UIEvent. AddProps and BuyProps map the same keys through numeric codes, with their own coin
 * amount.
 */
using UnityEngine;

/**
 * 这是个空的物体,但在所有的场景里面都充当了各个cs脚本的执行功能
 */
public class Global : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake; later copies destroy themselves, so this stays the original object.
    /// </summary>
    public static Global Instance = null;  //为静态成员变量，通过类Global进行访问 
    AndroidJavaClass unityPlayer;
    /// <summary>
    /// Static and Android-only. Awake first stores UnityPlayer's activity here, then overwrites it
    /// with ADManager.getInstance(), so every later Call goes to that object.
    /// </summary>
    public static AndroidJavaObject currentActivity;
    //原生代码调用对象
    AndroidJavaClass androidCall;
    /// <summary>
    /// Read once in Awake; when true, the object survives scene loads.
    /// </summary>
    public bool DontDestroyOnLoad = true;
    public bool DontCreateNewWhenBackToThisScene = true;

    //Pay返回
    public string strReceivePayInformation = "2";
    /// <summary>
    /// True after a success callback, false after a failure.
    /// </summary>
    public bool isResurrecting;
    public bool isReturn;
    /// <summary>
    /// Chooses which switch AddCoins runs: the success keys or the "Fail" keys.
    /// </summary>
    public bool isBuySucessOrFail = false;

    void Awake()
    {
        // A scene reload creates a second copy; it is destroyed and returns before Instance is
        // reassigned.
        if (Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        if (DontDestroyOnLoad)
        {
            Object.DontDestroyOnLoad(this);
        }
        // Elsewhere currentActivity stays null, which is why every Get method takes a non-Android
        // path instead of calling it.
        if (Application.platform == RuntimePlatform.Android)
        {
            unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

            //实例化所继承的类
            androidCall = new AndroidJavaClass("com.Motorcycle.selledor.ADManager");
            currentActivity = androidCall.CallStatic<AndroidJavaObject>("getInstance");
        }
    }

    /// <summary>
    /// Success callback; item should be one of the keys AddCoins matches, such as "GetShield".
    /// </summary>
    public void ReceivePaySucessInformation(string item)
    {
        strReceivePayInformation = item;
        isResurrecting = true;
        isReturn = true;
        isBuySucessOrFail = true;
        // Runs last because AddCoins reads the fields just set.
        AddCoins();

    }
    /// <summary>
    /// Failure callback; AddCoins expects the same keys with a "Fail" suffix.
    /// </summary>
    public void ReceivePayFailInformation(string item)
    {
        strReceivePayInformation = item;
        isResurrecting = false;
        isReturn = true;
        isBuySucessOrFail = false;
        AddCoins();

    }

    // Update is called once per frame
    void Update()
    {

    }

    /**
     * 当流程返回时把值传回Global并执行对应的购买事件
     */
    void AddCoins()
    {
        if (isBuySucessOrFail)
        {
            switch (strReceivePayInformation)
            {
                case "GetTenKCoins":
                    // For example, "GetTenKCoins" adds 1000 coins here, while AddProps grants 2000
                    // for the same key.
                    BuyTenKcoins(1000);
                    break;
                case "GetThunder":
                    BuyThunder();
                    break;
                case "GetFogLight":
                    BuyFogLight();
                    break;
                case "GetShield":
                    BuyShield();
                    break;
                case "GetMagnet":
                    BuyMagnet();
                    break;
                case "GetResurrecting":
                    BuyResurrecting();
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Only a failed resurrection acts, by restarting through gamePause; other failures and
            // unknown keys do nothing.
            switch (strReceivePayInformation)
            {
                case "GetTenKCoinsFail":
                    break;
                case "GetThunderFail":
                    break;
                case "GetFogLightFail":
                    break;
                case "GetShieldFail":
                    break;
                case "GetMagnetFail":
                    break;
                case "GetResurrectingFail":
                    gamePause.m_gamepause.Button_Restart();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Saves the coins first and then refreshes the gold label and the coin frame, so both show the
    /// new total.
    /// </summary>
    private void BuyTenKcoins(int coins)
    {
        print("BuyTenKcoins");

        //1.增加硬币
        Gameinfo.m_gameinfo.SaveMoney(coins);
        //3.刷新金额
        UIEvent.m_UIevent.refreshGoldLabel();

        //刷新提示框
        ShowCoinsDisPlayFrame.SharedInstance.refreshCoinsDisPlayFrame();

    }

    void BuyThunder()
    {
        print("GetThunder");
        UIEvent.m_UIevent.Button_BuyItem2();

    }

    void BuyFogLight()
    {
        print("BuyFogLight");
        UIEvent.m_UIevent.Button_BuyFogLight();
    }

    void BuyShield()
    {
        print("BuyShield");
        UIEvent.m_UIevent.Button_BuyShield();
    }
    void BuyMagnet()
    {
        print("BuyMagnet");
        UIEvent.m_UIevent.Button_BuyMagnet();
    }
    void BuyResurrecting()
    {
        print("BuyResurrecting");
        // Adds 1000 coins before UIEvent's resurrection handler runs.
        Gameinfo.m_gameinfo.SaveMoney(1000);
        UIEvent.m_UIevent.Button_BuyResurrecting();
    }



    //********************************************************************
    //************************接口练习************************************
    //********************************************************************

    /**
     * 当流程返回时把值传回Global并执行对应的购买事件
     */
    void AddProps()
    {

        // Same keys as AddCoins, but converted to codes 0 to 5 for BuyProps.
        if (isBuySucessOrFail)
        {
            switch (strReceivePayInformation)
            {
                case "GetTenKCoins":
                    BuyProps(0, 2000);
                    break;
                case "GetThunder":
                    BuyProps(1, 0);
                    break;
                case "GetFogLight":
                    BuyProps(2, 0);
                    break;
                case "GetShield":
                    BuyProps(3, 0);
                    break;
                case "GetMagnet":
                    BuyProps(4, 0);
                    break;
                case "GetResurrecting":
                    BuyProps(5, 0);
                    break;
                default:
                    break;
            }
        }
        else
        {
            // On failure this path only logs.
            print("flase");
        }
    }

    /// <summary>
    /// buyCode uses the same order as the SDK codes in GetProps. GaveCount matters only for code 0,
    /// and codes outside 0 to 5 are ignored.
    /// </summary>
    void BuyProps(int buyCode, int GaveCount)
    {

        switch (buyCode)
        {
            case 0:
                BuyTenKcoins(GaveCount);
                break;
            case 1:
                BuyThunder();
                break;
            case 2:
                BuyFogLight();
                break;
            case 3:
                BuyShield();
                break;
            case 4:
                BuyMagnet();
                break;
            case 5:
                BuyResurrecting();
                break;
            default:
                break;
        }


    }


    //正式付费调用获取道具
    public void GetTenKCoins()
    {
        // On Android the purchase completes through a callback later; elsewhere success is
        // reported immediately.
        if (Application.platform == RuntimePlatform.Android)
        {
            currentActivity.Call("BuyCoinsOrPropsOrResurrection", 0);
        }
        else
        {
            Instance.ReceivePaySucessInformation("GetTenKCoins");
        }
    }
    public void GetThunder()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            currentActivity.Call("BuyCoinsOrPropsOrResurrection", 1);
        }
        else
        {
            Instance.ReceivePaySucessInformation("GetThunder");
        }
    }
    public void GetFogLight()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            currentActivity.Call("BuyCoinsOrPropsOrResurrection", 2);
        }
        else
        {
            Instance.ReceivePaySucessInformation("GetFogLight");
        }
    }
    public void GetShield()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            currentActivity.Call("BuyCoinsOrPropsOrResurrection", 3);
        }
        else
        {
            Instance.ReceivePaySucessInformation("GetShield");
        }
    }
    public void GetMagnet()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            currentActivity.Call("BuyCoinsOrPropsOrResurrection", 4);
        }
        else
        {
            Instance.ReceivePaySucessInformation("GetMagnet");
        }
    }
    public void GetResurrecting()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            currentActivity.Call("BuyCoinsOrPropsOrResurrection", 5);
        }
        else
        {
            Instance.ReceivePaySucessInformation("GetResurrecting");
        }
    }
    //整合正式付费用调取道具
    public void GetProps(int SDKCode)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            currentActivity.Call("BuyCoinsOrPropsOrResurrection", SDKCode);
        }
        else
        {
            switch (SDKCode)
            {
                case 0:
                    Instance.ReceivePaySucessInformation("GetTenKCoins");
                    break;
                case 1:
                    Instance.ReceivePaySucessInformation("GetThunder");
                    break;
                case 2:
                    Instance.ReceivePaySucessInformation("GetFogLight");
                    break;
                case 3:
                    Instance.ReceivePaySucessInformation("GetShield");
                    break;
                case 4:
                    Instance.ReceivePaySucessInformation("GetMagnet");
                    break;
                case 5:
                    Instance.ReceivePaySucessInformation("GetResurrecting");
                    break;
                default:
                    break;
            }
        }
    }




}
