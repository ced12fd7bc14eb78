using UnityEngine;

/// <summary>
/// The player's coins, saved under "Coins", where GameController adds the mission's coins.
/// </summary>
public class T_Money : MonoBehaviour {

    public int GetMoney()
    {
        return PlayerPrefs.GetInt("Coins");
    }

    // A negative amount spends.
    public void SetMoney(int amount)
    {
        PlayerPrefs.SetInt("Coins", GetMoney() + amount);
    }
}
