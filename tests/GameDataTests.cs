using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

//GameData keeps its data in statics and both stores are files in the current folder
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameDataTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every test.
	/// </summary>
	public GameDataTests()
	{
		// Clearing memory is enough here because PlayerPrefs reads its file only on first use in
		// the process.
		PlayerPrefs.DeleteAll();
		// A new array undoes the colour slot 2 that the first test writes into bike 0's default.
		GlobalData.motoDefaultColorIndex = new int[10];
		// The fallback test leaves a folder with this name, and File.Delete cannot remove a
		// folder; File.Delete does nothing when no file exists.
		if (Directory.Exists("Platform.txt"))
			Directory.Delete("Platform.txt");
		File.Delete("Platform.txt");
	}

	[Fact]
	public void InitGivesNewPlayerTheDefaultsAndReturningPlayerWhatWasSaved()
	{
		GameData.init();
		Assert.Equal(10000, GameData.currentMoney);
		Assert.Equal(0, GameData.currentGold);
		Assert.Equal(new[] { true, false, false, false, false, false, false, false, false, false }, GameData.isMotoBuy);
		Assert.Equal(1, GameData.motoLevel[0]);
		Assert.Equal(0, GameData.motoColorIndex[0]);
		Assert.Equal(new[] { true, false, false, false, false }, GameData.isMotoColorBuy);
		Assert.True(GameData.isLevelUnlock[0]);
		for (int i = 1; i < 40; ++i)
			Assert.False(GameData.isLevelUnlock[i]);
		// Every track's rank starts at 7, which is also what readLevelRank gives for a track
		// outside the range.
		Assert.All(GameData.levelRank, rank => Assert.Equal(7, rank));
		foreach (string slot in GameData.levelTop3ScoreAndName)
			Assert.Equal("d,N/A,N/A", slot);
		Assert.True(GameData.isSoundOn && GameData.isNotificationOn && GameData.isGravityControl && GameData.isMusicOn);
		Assert.True(GameData.isFirstPlay && GameData.isOnSale);
		Assert.All(GameData.canGetAchievementIndex, index => Assert.Equal(-1, index));
		Assert.Equal("Player", GameData.playerName);

		GameData.setIsMotoBuy(3, true);
		GameData.setPlayerName("Ann");
		GameData.setMoney(250);
		// Money is in Platform.txt at this point, while the bike and name go through PlayerPrefs,
		// so this reload checks both stores.
		GameData.saveData();
		GameData.init();
		Assert.True(GameData.isMotoBuy[3]);
		Assert.Equal("Ann", GameData.playerName);
		Assert.Equal(250, GameData.currentMoney);

		//A new player's default colour counts as bought even when it is a later colour slot,
		//on the first init of the game when no colour key is built yet
		PlayerPrefs.DeleteAll();
		// Five null entries put the nonpublic static key array back into the state it has before
		// any colour key is built.
		typeof(GameData).GetField("IS_MOTO_COLOR_BUY", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new string[5]);
		GlobalData.motoDefaultColorIndex[0] = 2;
		GameData.init();
		Assert.True(GameData.isMotoColorBuy[2]);
	}

	[Fact]
	public void SaveAllDataWritesWhatChangedInMemory()
	{
		GameData.init();
		// Fields are set directly, without setters, so only saveAllData can carry these values to
		// the stores.
		GameData.bestScore = 900;
		GameData.currentGold = 12;
		GameData.isMotoBuy[2] = true;
		GameData.levelRank[5] = 3;
		GameData.hasPassTutorial[1] = true;
		GameData.nextAchievementGetIndex[7] = 4;
		GameData.saveAllData();

		GameData.init();
		Assert.Equal(900, GameData.bestScore);
		Assert.Equal(12, GameData.currentGold);
		Assert.True(GameData.isMotoBuy[2]);
		Assert.Equal(3, GameData.levelRank[5]);
		Assert.True(GameData.hasPassTutorial[1]);
		Assert.Equal(4, GameData.nextAchievementGetIndex[7]);
	}

	[Fact]
	public void SettingsAreKept()
	{
		GameData.init();
		GameData.setIsSoundOn(false);
		GameData.setIsMusicOn(false);
		GameData.setIsNotificationOn(false);
		GameData.setGravity(false);

		GameData.init();
		Assert.False(GameData.isSoundOn || GameData.isMusicOn || GameData.isNotificationOn || GameData.isGravityControl);
	}

	[Fact]
	public void MusicStartsOffOnAWeakDevice()
	{
		// The static flag would outlive this test, so finally restores it even when an assert
		// fails.
		GlobalData.isGoodDevice = false;
		try
		{
			GameData.init();
			Assert.False(GameData.isMusicOn);
		}
		finally
		{
			GlobalData.isGoodDevice = true;
		}
	}

	[Fact]
	public void MoneyAndGemsStayInThePlatformStoreWhenItTakesThem()
	{
		GameData.init();
		GameData.setMoney(500);
		GameData.setGold(20);
		// A default of -1 coming back shows that neither key was written to PlayerPrefs, because
		// Platform took both amounts.
		Assert.Equal(-1, PlayerPrefs.GetInt("money", -1));
		Assert.Equal(-1, PlayerPrefs.GetInt("gold", -1));

		GameData.init();
		Assert.Equal(500, GameData.currentMoney);
		Assert.Equal(20, GameData.currentGold);
	}

	[Fact]
	public void MoneyAndGemsFallBackToPlayerPrefsWhenThePlatformStoreFails()
	{
		// With a folder at this path, File.Exists is false, so reads give -1, and the write throws
		// an exception that Platform.save catches, returning false.
		Directory.CreateDirectory("Platform.txt");
		GameData.init();
		GameData.setMoney(700);
		GameData.setGold(8);

		GameData.init();
		Assert.Equal(700, GameData.currentMoney);
		Assert.Equal(8, GameData.currentGold);
		// The fallback shows in PlayerPrefs itself and not only in the reloaded field.
		Assert.Equal(700, PlayerPrefs.GetInt("money", -1));
	}

	[Fact]
	public void BikesAreKept()
	{
		GameData.init();
		GameData.setIsMotoBuy(9, true);
		GameData.setCurrentPlayerMotoID(9);
		GameData.setMotoLevel(9, 3);
		GameData.setMotoColorIndex(9, 4);
		GameData.setIsMotoColorBuy(4, true);
		GameData.setIsMotoUpgrade(9, true);
		// A long value above int range checks that the time survives the round trip whole.
		GameData.setStartUpgradeTime(9, 1765650000000L);

		GameData.init();
		Assert.True(GameData.isMotoBuy[9]);
		Assert.Equal(9, GameData.currentPlayerMoto);
		Assert.Equal(3, GameData.motoLevel[9]);
		Assert.Equal(4, GameData.motoColorIndex[9]);
		Assert.True(GameData.isMotoColorBuy[4]);
		Assert.True(GameData.isMotoUpgrade[9]);
		Assert.Equal(1765650000000L, GameData.startUpgradeTime[9]);
	}

	[Fact]
	public void TracksAreKept()
	{
		GameData.init();
		// Track IDs start at 1, so track 40 is stored at index 39 of the arrays.
		GameData.setIsLevelUnlock(40, true);
		GameData.setLevelRank(40, 2);
		GameData.setCurrentTrackID(8);
		// The other slots of the same track keep their default, as the check on index 1 below
		// shows.
		GameData.setLevelTopNameAndScore(40, 3, "a,Ann,900");

		GameData.init();
		Assert.True(GameData.isLevelUnlock[39]);
		Assert.Equal(2, GameData.levelRank[39]);
		Assert.Equal(8, GameData.currentTrack);
		Assert.Equal("a,Ann,900", GameData.readLevelTopNameAndScore(40, 3));
		Assert.Equal("d,N/A,N/A", GameData.levelTop3ScoreAndName[39, 1]);
	}

	[Fact]
	public void ProgressIsKept()
	{
		GameData.init();
		GameData.setNextAchievementGetIndex(7, 2);
		GameData.setCanGetAchievementIndex(7, 1);
		GameData.setHasPassTutorial(7, true);
		GameData.setBronzeCupNum(1);
		GameData.setSilverCupNum(2);
		GameData.setGoldCupNum(3);
		GameData.setBestSpeed(210);
		GameData.setBestScore(4500);
		GameData.setGameLength(95);
		GameData.setCompleteRaceNum(6);
		GameData.setRaceGetMoney(3000);
		GameData.setHasMotoNum(2);
		GameData.setBuyColorNum(1);
		GameData.setUpgradeNum(4);
		GameData.setPlayerName("Ann");
		GameData.setHasCreateName(true);
		GameData.setRewardVideoCount(5);

		GameData.init();
		Assert.Equal(2, GameData.nextAchievementGetIndex[7]);
		Assert.Equal(1, GameData.canGetAchievementIndex[7]);
		Assert.True(GameData.hasPassTutorial[7]);
		Assert.Equal(new[] { 1, 2, 3 }, new[] { GameData.bronzeCupNum, GameData.silverCupNum, GameData.goldCupNum });
		Assert.Equal(new[] { 210, 4500, 95, 6, 3000 }, new[] { GameData.bestSpeed, GameData.bestScore, GameData.gameLength, GameData.completeRaceNum, GameData.raceGetMoney });
		Assert.Equal(new[] { 2, 1, 4, 5 }, new[] { GameData.hasMotoNum, GameData.buyColorNum, GameData.upgradeNum, GameData.rewardVideoCount });
		Assert.Equal("Ann", GameData.playerName);
		Assert.True(GameData.hasCreateName);
	}

	[Fact]
	public void OffersAndDatesAreKept()
	{
		GameData.init();
		GameData.setIsFirstPlay(false);
		GameData.setIsOnSale(false);
		GameData.setStartSaleTime(1765650000000L);
		GameData.setHasBuySale(true);
		GameData.setHasRate(true);
		GameData.setHasGetDailyBonus(true);
		GameData.setHasShowMoreGame(true);
		GameData.setFirstDate(20261213);
		GameData.setHasSetFirstDate(true);
		GameData.setHasLogSecondDayData(true);
		GameData.setCurrentDate(20261214);

		GameData.init();
		Assert.False(GameData.isFirstPlay || GameData.isOnSale);
		Assert.Equal(1765650000000L, GameData.startSaleTime);
		Assert.True(GameData.hasBuySale && GameData.hasRate && GameData.hasGetDailyBonus && GameData.hasShowMoreGame);
		Assert.True(GameData.hasSetFirstDate && GameData.hasLogSecondDayData);
		Assert.Equal(20261213, GameData.firstDate);
		Assert.Equal(20261214, GameData.currentDate);
	}

	[Fact]
	public void OutOfRangeIdsAreIgnoredBySettersAndReaders()
	{
		GameData.init();
		// Each call is one step past a valid range: track 41 and track 0, slot 4, bike 10, track 9
		// as the current track, colour 5, and bike -1.
		GameData.setIsLevelUnlock(41, true);
		GameData.setLevelRank(0, 1);
		GameData.setLevelTopNameAndScore(1, 4, "a,Ann,900");
		GameData.setCurrentPlayerMotoID(10);
		GameData.setCurrentTrackID(9);
		GameData.setMotoColorIndex(0, 5);
		GameData.setMotoColorIndex(10, 1);
		GameData.setIsMotoColorBuy(5, true);
		GameData.setIsMotoUpgrade(-1, true);
		// The ignored setters leave bike, track and colour at the values the new player had.
		Assert.Equal(0, GameData.currentPlayerMoto);
		Assert.Equal(0, GameData.currentTrack);
		Assert.Equal(0, GameData.motoColorIndex[0]);

		Assert.Null(GameData.readLevelTopNameAndScore(41, 1));
		Assert.Null(GameData.readLevelTopNameAndScore(1, 0));
		Assert.False(GameData.readIsLevelUnlock(0));
		// Reads outside the range give the same defaults a new player sees: null, false and rank
		// 7.
		Assert.Equal(7, GameData.readLevelRank(41));
		Assert.False(GameData.readIsMotoColorBuy(5));
		Assert.False(GameData.readIsMotoUpgrade(10));
	}

	[Fact]
	public void SaveAllDataLeavesOutOfRangeBikeTrackAndColourUnsaved()
	{
		GameData.init();
		GameData.setCurrentPlayerMotoID(3);
		GameData.setCurrentTrackID(2);
		GameData.setMotoColorIndex(1, 2);
		// These direct writes are outside the ranges the setters accept, so saveAllData is
		// expected to skip them and keep the last stored values 3, 2 and 2.
		GameData.currentPlayerMoto = 12;
		GameData.currentTrack = 9;
		GameData.motoColorIndex[1] = 7;
		GameData.saveAllData();

		GameData.init();
		Assert.Equal(3, GameData.currentPlayerMoto);
		Assert.Equal(2, GameData.currentTrack);
		Assert.Equal(2, GameData.motoColorIndex[1]);
	}
}
