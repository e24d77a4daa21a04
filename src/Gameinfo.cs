/*
 * Stores the player's money in PlayerPrefs under the key "Money". SaveMoney adds n, which may be
 * negative, to the stored total, and the total reads as 0 when nothing has been saved. m_gameinfo
 * points to the instance that woke last.
 */
using UnityEngine;

public class Gameinfo : MonoBehaviour
{
    public static Gameinfo m_gameinfo = null;

    void Awake()
    {
        m_gameinfo = this;
    }

    //存入金币(n可为负)
    public void SaveMoney(int n)
    {
        PlayerPrefs.SetInt("Money", LoadMoney() + n);
    }

    public int LoadMoney()
    {
        return PlayerPrefs.GetInt("Money");
    }
}
