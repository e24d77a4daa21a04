/*
 * A coin-purchase popup. GetCoinsButton either quits the app, when UIEvent.isExit is set, or
 * requests item code 0 through Global.GetProps, refreshes the coin display, hides itself and
 * switches its sprites and label to the "get" prompt. CloseCoinsDisPlayFrameBackground only hides
 * the frame, and in exit mode first swaps the close sprite. Both handlers leave isCanStartGame
 * false. SharedInsance is assigned in Start, so static access works only after that.
 */
using UnityEngine;

public class DisPlayFrame : MonoBehaviour
{
    /// <summary>
    /// Null until Start runs; GetCoinsButton writes through it, so it must point at this instance
    /// by then.
    /// </summary>
    public static DisPlayFrame SharedInsance = null;
    public UISprite DisPlayFrameBackground;
    public UILabel DisPlayFrameBackgroundLabel;
    public UISprite CloseCoinsDisPlayFrameBackground1;
	//这局游戏是否允许开始 初始值为真  表示允许开始  isCanStartGame是针对UIEvent的userCoins（启动游戏需要的金币）来设置值  
	//如果是当前为假（表示不允许开始游戏，此时的状态是在金币不足情况下弹出一个获取金币框）  点击获取按钮获取金币后,将要进入场景前     此值设为真
	public bool isCanStartGame = true;

    void Start()
    {
        //自己赋值自己
        SharedInsance = this;

    }

    /**
     *当前场景调用获取金币
     */
    public void GetCoinsButton()
    {
        print("GetCoinsButton");

        if (UIEvent.isExit)
        {
            
            print("isExit");
            Application.Quit();
        }
        else
        {
            
            // Outside Android this synchronously reaches Global.AddCoins, granting 1000 coins
            // before the refresh below; on Android the result arrives later.
            Global.Instance.GetProps(0);

            //显示
            ShowCoinsDisPlayFrame.SharedInstance.refreshCoinsDisPlayFrame();
            //隐藏
            HideDisPlayFrame();

            //告诉统一刷新txt
            isCanStartGame = false;
            //换图片
            DisPlayFrameBackground.spriteName = "DisPlayFrame";
            //获得图片名称并替换
            CloseCoinsDisPlayFrameBackground1.spriteName = "get";
            
            //获得组件替换图片
            SharedInsance.CloseCoinsDisPlayFrameBackground1.GetComponent<UIButton>().normalSprite = "get";
            
            //赋值
            SharedInsance.DisPlayFrameBackgroundLabel.text = "Get Gold Coins?";
        }
    }
    /**
     *当前场景没有金币时 点击×关闭框 
     */
    public void CloseCoinsDisPlayFrameBackground()
    {
        print("CloseCoinsDisPlayFrameBackground");
        if (UIEvent.isExit)
        {
            SharedInsance.CloseCoinsDisPlayFrameBackground1.spriteName = "yes";

            //隐藏提示框
            HideDisPlayFrame();
			//告诉统一刷新
			isCanStartGame=false;
        }
        else
        {
            //隐藏提示框
            HideDisPlayFrame();
        }
		// Reached on either branch, so closing always ends with the flag false.
		isCanStartGame=false;

    }

    /// <summary>
    /// 显示购买金币框
    /// </summary>
    public void ShowDisPlayFrame()
    {
        print("ShowDisPlayFrame");
        // Toggles the whole GameObject, so the frame's children show and hide with it.
        NGUITools.SetActive(transform.gameObject, true);
    }

    /// <summary>
    /// 隐藏购买金币框
    /// </summary>
    public void HideDisPlayFrame()
    {
        print("HideDisPlayFrame");
        NGUITools.SetActive(transform.gameObject, false);
    }

    void Update()
    {
        
    }
}
