/*
 * Drives the title's premium upgrade pop-up through three store answers: a refusal, a completed
 * purchase and an unreachable store. Static flags on UnityPurchasing choose the answer. With no
 * flag set, the store refuses. The finally blocks reset the flags, so a failed assertion still
 * leaves later tests on that default.
 */
using ObmeRia.BookOfRegrets.Localizing;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using static SceneHelper;

/// <summary>The premium upgrade on the title, behind the billing stand-in's answer.</summary>
public class PremiumTests
{
    [Fact]
    public void ARefusedPurchaseShowsTheFailureAndTheAreaShowsAds()
    {
        NewSave();
        Run("call TitleScreenAnimatorFunctions OpenPopUp PremiumUpgradePanel", "call PremiumStore BuyPremiumUpgrade");
        Assert.Equal(Localization.PurchaseFailure, Text("ErrorInfoText"));
        Assert.False(Active("PremiumUpgradePanel"));
        Assert.False(GameSettings.premium);
        // Without premium, loading an area and waiting through its ad delay prints an ad banner.
        Assert.Contains("Ad banner", Run("load DarkDungeon", "wait 7.5"));
    }

    [Fact]
    public void APurchaseTheStoreCompletesIsSavedAndANewLaunchKeepsItFromTheStore()
    {
        try
        {
            UnityPurchasing.Pays = true;
            NewSave();
            Run("call TitleScreenAnimatorFunctions OpenPopUp PremiumUpgradePanel", "call PremiumStore BuyPremiumUpgrade");
            Assert.Equal(Localization.PurchaseSuccess, Text("ErrorInfoText"));
            Assert.True(GameSettings.premium);
            Assert.False(Active("PremiumUpgradeButton"));
            // Reload reads the prefs again from the save file, so the bool checked next must have
            // been stored there.
            PlayerPrefs.Reload();
            Assert.True(PlayerPrefsX.GetBool("premiumupgrade"));

            // With payment off and the flag cleared, premium can come back on the new StartScene
            // only from the product the store records as owned.
            UnityPurchasing.Pays = false;
            GameSettings.premium = false;
            Run("load StartScene", "wait 0.1");
            Assert.True(GameSettings.premium);
            Assert.False(Active("PremiumUpgradeButton"));
        }
        finally
        {
            UnityPurchasing.Pays = false;
            // Owned keeps the bought product across scenes, so it is emptied here.
            UnityPurchasing.Owned.Clear();
            GameSettings.premium = false;
        }
    }

    [Fact]
    public void AStoreThatCannotBeReachedHidesTheBuyButton()
    {
        try
        {
            UnityPurchasing.Unreachable = true;
            NewSave();
            Run("call TitleScreenAnimatorFunctions OpenPopUp PremiumUpgradePanel", "call PremiumStore BuyPremiumUpgrade");
            Assert.False(Active("PremiumUpgradeButton"));
            Assert.Equal(Localization.GeneralError, Text("ErrorInfoText"));
        }
        finally { UnityPurchasing.Unreachable = false; }
    }
}
