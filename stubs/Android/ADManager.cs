// Stand-in for the pay SDK's Java class: no payment is made here. It answers unpaid, through the same
// messages the SDK sends back to Global; only a test's own call sets answersPaid.
using com.unity3d.player;

namespace com.Motorcycle.selledor
{
    public class ADManager
    {
        public static bool answersPaid;
        static readonly ADManager instance = new ADManager();
        static readonly string[] products = { "GetTenKCoins", "GetThunder", "GetFogLight", "GetShield", "GetMagnet", "GetResurrecting" };

        public static ADManager getInstance() => instance;

        public void BuyCoinsOrPropsOrResurrection(int code)
        {
            if (code < 0 || code >= products.Length)
                UnityPlayer.UnitySendMessage("Global", "ReceivePayFailInformation", string.Empty);
            else if (answersPaid)
                UnityPlayer.UnitySendMessage("Global", "ReceivePaySucessInformation", products[code]);
            else
                UnityPlayer.UnitySendMessage("Global", "ReceivePayFailInformation", products[code] + "Fail");
        }
    }
}
