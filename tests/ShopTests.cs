/*
 * Loads the Menu scene with a given coin total and drives the character, gun and mask selections.
 * The checks cover which items show as locked or shown, when a purchase takes coins and marks the
 * item owned, and what the saved IDs become. The last test loads the mission after choosing, to
 * check which character and mask are worn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ShopTests : Scene
{
    // The menu with prices 0, 150, 300 for the characters and 0, 200 for the guns.
    static GameObject Menu(int coins)
    {
        // Coins are saved before the scene loads so the shop reads them on start.
        PlayerPrefs.SetInt("Coins", coins);
        SceneManager.LoadScene("Menu");
        Engine.Frame(0.1f);
        return GameObject.Find("Menu");
    }

    static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    [Fact]
    public void CharacterShopShowsTheSavedCharacterBuysWhenCoinsExceedThePriceAndElseOpensTheShop()
    {
        // The saved CharID 2 is shown first, locked, at price 300, more than the 200 coins held.
        PlayerPrefs.SetInt("CharID", 2);
        CharachterSelection chars = Menu(200).GetComponent<CharachterSelection>();
        Assert.True(chars.characters[2].activeSelf && !chars.characters[0].activeSelf);
        Assert.True(chars.charLock.activeSelf && chars.buy.activeSelf);
        Assert.Equal("300", chars.charPriceTxt.text);

        // Two Nexts go from 2 round to 0 and then to 1, priced 150. Buying leaves 200 − 150 = 50
        // coins, saves Char1 as 3 to mark it owned and selects CharID 1.
        chars.Next();
        chars.Next();
        chars.BuyMask();
        Assert.Equal(3, PlayerPrefs.GetInt("Char1"));
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("CharID"));
        Assert.False(chars.charLock.activeSelf || chars.buy.activeSelf);

        // Character 2 costs 300 against 50 coins, so the shop panel opens instead and is gone
        // after 5.1 seconds.
        chars.Next();
        chars.BuyMask();
        Assert.True(Shown("Shop"));
        Engine.Run(5.1f);
        Assert.False(Shown("Shop"));

        chars.Selected();
        Assert.False(chars.target1.activeSelf);
        Assert.True(chars.target2.activeSelf);
    }

    [Fact]
    public void CoinsEqualToThePriceBuyNothingAndAnOwnedCharacterIsNotBoughtTwice()
    {
        CharachterSelection chars = Menu(150).GetComponent<CharachterSelection>();
        // Two Prevs go from 0 round to 2 and then to 1. Holding exactly 150 buys nothing, because
        // the coins must exceed the price.
        chars.Prev();
        chars.Prev();
        chars.BuyMask();
        Assert.True(Shown("Shop"));
        Assert.Equal(0, PlayerPrefs.GetInt("Char1"));
        Assert.Equal(150, PlayerPrefs.GetInt("Coins"));
        // Selecting an unowned character keeps CharID at 0.
        chars.SelectMask();
        Assert.Equal(0, PlayerPrefs.GetInt("CharID"));

        // Char1 set to 3 counts as owned, so buying again costs nothing and selecting it now saves
        // CharID 1.
        PlayerPrefs.SetInt("Char1", 3);
        PlayerPrefs.SetInt("Coins", 1000);
        chars.BuyMask();
        Assert.Equal(1000, PlayerPrefs.GetInt("Coins"));
        chars.SelectMask();
        Assert.Equal(1, PlayerPrefs.GetInt("CharID"));
    }

    [Fact]
    public void GunShopHidesOwnedLocksSavesOnlyOwnedGunsAndBuysAsTheCharacterShop()
    {
        PlayerPrefs.SetInt("Gun0", 3);
        GunSelection guns = Menu(200).GetComponent<GunSelection>();
        Assert.False(guns.gunLock[0].activeSelf);
        Assert.True(guns.gunLock[1].activeSelf);
        Assert.Equal("200", guns.gunPriceTxt[1].text);
        Assert.True(guns.guns[0].activeSelf && guns.hover[0].activeSelf);

        // Selecting an unowned gun neither saves it nor shows it.
        guns.SelectGun(1);
        Assert.Equal(0, PlayerPrefs.GetInt("GunID"));
        Assert.False(guns.guns[1].activeSelf);
        guns.BuyGun(1);
        Assert.True(Shown("Shop"));
        Assert.True(guns.gunLock[1].activeSelf);

        // 201 coins exceed the 200 price, leaving 1 coin and hiding that gun's lock and buy
        // button.
        PlayerPrefs.SetInt("Coins", 201);
        guns.BuyGun(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Coins"));
        Assert.False(guns.gunLock[1].activeSelf || guns.buy[1].activeSelf);
        guns.SelectGun(1);
        Assert.Equal(1, PlayerPrefs.GetInt("GunID"));
        Assert.True(guns.guns[1].activeSelf && !guns.guns[0].activeSelf);
    }

    [Fact]
    public void TheSavedMaskAndCharacterAreTheOnlyOnesWornInTheMission()
    {
        // The mask chosen in the menu and the saved CharID carry into the mission, which shows
        // only those two.
        Menu(0).GetComponent<MaskSelection>().SelectMask(2);
        PlayerPrefs.SetInt("CharID", 1);
        Mission();
        Assert.Equal(2, StaticVariables.characterMask);
        Assert.True(Shown("Character1") && Shown("Mask2"));
        Assert.False(Shown("Character0") || Shown("Mask0"));
    }
}
