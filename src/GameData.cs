/*
 * Keeps the player's saved progress and settings in static fields and mirrors each one into Unity
 * PlayerPrefs under its own string key. Each value has a read method that loads its key with a
 * default, stores the result in the static field and returns it, and a set method that updates the
 * field and writes the key, with flags stored as 1 or 0. init must run before any per-index
 * method, because it builds the key arrays those methods index; it then loads every value and
 * flushes with PlayerPrefs.Save. Money and gold go through Platform first and use PlayerPrefs only
 * as a fallback. saveAllData pushes the in-memory fields, except the leaderboard strings, back
 * through their setters and flushes once.
 */
using UnityEngine;

public class GameData : MonoBehaviour
{
	//游戏设置控制
	public static bool isGravityControl = true;		//是否重力控制
	/// <summary>
	/// The capitalised string fields are the PlayerPrefs keys; changing any key text makes saved
	/// data under the old key unreachable, so its read falls back to the default.
	/// </summary>
	private static string IS_GRAVITY = "isGravity";
	/// <summary>
	/// Fields ending in Switch cache the raw int last read from PlayerPrefs; only the read methods
	/// update them, while the setters write the key directly and leave these caches as they were.
	/// </summary>
	private static int gravitySwitch = 1;
	
	//-------摩托相关变量------------
	public static bool[] isMotoBuy = new bool[10];		//摩托车是否买过
	public static int currentPlayerMoto = 0;			//当前选择的摩托车
	public static int[] motoLevel = new int[10];		//摩托车等级
	
	/// <summary>
	/// Key arrays start with null elements; init fills them with keys such as "ismotobuy3" for
	/// index 3.
	/// </summary>
	private static string[] IS_MOTO_BUY = new string[10];
	private static string CURRENT_PLAYERMOTO = "currentPlayerMoto";
	private static string[] MOTO_LEVEL = new string[10];
	private static int[] motoBuySwitch = new int[10];

	//-------赛道相关变量------------
	public static string[,] levelTop3ScoreAndName = new string[40,3]; 	//排行榜数据
	public static int currentTrack = 0;	//当前赛道
	
	private static string[,] LEVEL_SCORE_AND_NAME = new string[40,3];
	private static string CURRENT_TRACK = "currentTrack";
	
	//金币数量相关变量------------
	public static int rewardVideoCount = 0;
	private static string REWARDVIDEO_COUNT = "rewardvideo";
	
	public static bool hasLogSecondDayData = false;
	private static string HAS_LOG_SECOND_DAY_DATA = "haslogsecondday";
	private static int logSecondDaySwitch = 0;
	
	public static bool hasBuySale = false;
	private static string HAS_BUY_SALE = "hasbuysale";
	private static int buySaleSwitch = 0;
	
	public static bool hasSetFirstDate = false;
	private static string HAS_SET_FIRST_DATE = "haseetfirstdate";
	private static int setFirstDateSwitch = 0;
	
	public static int currentDate = 20160425;
	private static string CURRENT_DATE = "currentDate";
	
	public static int currentMoney = 0;
	private static string MONEY = "money";
	
	public static int currentGold = 0;
	private static string GOLD = "gold";
	
	public static bool hasRate = false;
	private static string HAS_RATE = "hasrate";
	private static int rateSwitch = 0;
	
	public static bool hasGetDailyBonus = false;
	private static string HAS_GET_TODAY_BONUS = "hasgetbonus";
	private static int getBonusSwitch = 0;
	
	public static int upgradeNum = 0;
	private static string UPGRADE_NUM = "upgradenum";
	
	//新手引导---------
	public static bool[] hasPassTutorial = new bool[8];	//是否经过新手引导--8个
	
	private static string[] HAS_PASS_TUTORIAL = new string[8];
	private static int[] hasPassTutorialSwitch = new int[8];
	
	//摩托升级---------
	public static bool[] isMotoUpgrade = new bool[10];
	/// <summary>
	/// Held as long but stored as a decimal string, as PlayerPrefs has no long setter.
	/// </summary>
	public static long[] startUpgradeTime = new long[10];
	
	private static string[] IS_MOTO_UPGRADE = new string[10];
	private static int[] motoUpgradeSwitch = new int[10];
	private static string[] START_UPGRADE_TIME = new string[10];
	
	//一些数量信息
	public static int bronzeCupNum = 0;
	private static string BRONZE_CUP_NUM = "bronzeCupNum";
	
	public static int silverCupNum = 0;
	private static string SILVER_CUP_NUM = "silverCupNum";
	
	public static bool hasShowMoreGame = false;
	private static string HAS_SHOW_MORE_GAME = "hasshowmoregame";
	private static int showMoreGameSwitch = 0;
	
	public static int goldCupNum = 0;
	private static string GOLD_CUP_NUM = "goldCupnum";
	
	public static bool isFirstPlay = true;
	private static string IS_FIRST_PLAY = "isfirstplay";
	private static int firstPlaySwitch = 1;
	
	public static bool isOnSale = true;
	private static string IS_ON_SALE = "isonsale";
	private static int onsaleSwitch = 1;
	
	/// <summary>
	/// Stored as a decimal string, like the upgrade start times.
	/// </summary>
	public static long startSaleTime = 0;
	private static string START_SALE_TIME = "startSaleTime";
	
	//赠送时间
	public static long startRewardTime = 0;
	private static string START_REWARD_TIME = "startrewardtime";
	
	//游戏时长
	public static int gameLength = 0;
	private static string GAME_LENGTH = "gamelength";
	
	//完成比赛场次
	public static int completeRaceNum = 0;
	private static string COMPLETE_RACE_NUM = "completeraceNum";
	
	//是否创建过名字
	public static bool hasCreateName = false;
	private static string HAS_CREATE_NAME = "hascreatename";
	private static int createNameSwitch = 0;
	
	//玩家的ID
	public static string playerName = "Player";
	private static string PLAYER_NAME = "playername";
	
	public static int buyColorNum = 0;				//买了几种颜色了
	private static string BUY_MOTO_COLOR_NUM = "buycolornum";
	
	/// <summary>
	/// Five colour slots, indexed 0 to 4; init always marks each motorcycle's default slot as
	/// bought.
	/// </summary>
	public static bool[] isMotoColorBuy = new bool[5];	//决定能否选择相关颜色
	
	/// <summary>
	/// One colour slot per motorcycle; setMotoColorIndex accepts only slots 0 to 4, matching the
	/// five entries of isMotoColorBuy.
	/// </summary>
	public static int[] motoColorIndex = new int[10];	//存储摩托车相应的颜色编号
	
	private static string[] IS_MOTO_COLOR_BUY = new string[5];
	private static int[] motoColorBuySwitch = new int[5];
	private static string[] MOTO_COLOR_INDEX = new string[10];
	
	//-------赛车相关变量------------
	public static int[] levelUnlockSwitch = new int[40];
	public static bool[] isLevelUnlock = new bool[40];	//关卡是否解锁
	public static int[] levelRank=new int[40];			//赛道难度
	
	private static string[] IS_LEVEL_UNLOCK = new string[40];
	/// <summary>
	/// LEVEL_RANK keys count from 1, IS_LEVEL_UNLOCK keys from 0; see init.
	/// </summary>
	private static string[] LEVEL_RANK = new string[40];
	
	
	//-------成就相关变量------------
	public static int[] nextAchievementGetIndex = new int[8];	//下一个获取的成就索引
	/// <summary>
	/// Defaults to -1 when unstored, whereas nextAchievementGetIndex defaults to 0.
	/// </summary>
	public static int[] canGetAchievementIndex = new int[8];	//可以获取的成就索引
	
	private static string[] NEXT_ACHIEVEMENT_INDEX = new string[8]; //下一个的索引
	private static string[] CAN_GET_ACHIEVEMENT_INDEX = new string[8]; //当前可以获取的索引
	
	
	//-------设置相关变量------------
	public static int firstDate = 20160820;
	private static string FIRST_DATE = "firstdate";
	
	public static bool isSoundOn = true;			//声音是否打开
	private static string IS_SOUND_ON = "issoundon";
	private static int soundSwitch = 1;
	
	public static bool isMusicOn = true;			//音乐是否打开
	private static string IS_MUSIC_ON = "ismusicon";
	private static int musicSwitch = 1;
	
	public static int hasMotoNum = 1;				//有几部摩托
	private static string HAS_MOTO_NUM = "hasmotonum";
	
	public static bool isNotificationOn = true;		//是否打开消息通知
	private static string IS_NOTIFICATION_ON = "isnotification";
	private static int notificationSwitch = 1;
	
	public static int raceGetMoney = 0;				//通关获取的金币记录
	private static string RACE_GET_MONEY = "raceGetmoney";
	
	public static int bestSpeed = 0;				//玩家创造的最高速度
	private static string BEST_SPEED = "bestspeed";
	
	public static int bestScore = 0;
	private static string BEST_SCORE = "bestScore";
	
	//保存和读取数据
	public static void init()
	{
		//先初始化Key
		for(int i = 0;i < 10; ++i)
		{
			// Keys and in-memory defaults for each motorcycle are set here, before any read below;
			// the read methods index these key arrays, so reading before this loop would pass a
			// null key.
			IS_MOTO_UPGRADE[i] = "ismoto" + i + "upgrade";
			isMotoUpgrade[i] = false;
			START_UPGRADE_TIME[i] = "moto" + i + "startUpgradeTime";
			startUpgradeTime[i] = 0;
			IS_MOTO_BUY[i] = "ismotobuy" + i;
			MOTO_COLOR_INDEX[i] = "motocolorindex" + i;
			//摩托车默认颜色
			motoColorIndex[i] = GlobalData.motoDefaultColorIndex[i];
		}
		
		// Only five colour slots exist, so GlobalData.motoDefaultColorIndex is indexed here by i
		// from 0 to 4, and setIsMotoColorBuy ignores any default outside 0 to 4.
		// All five keys are built first, as a default may name a colour slot above i.
		for(int i = 0;i < 5; ++i)
			IS_MOTO_COLOR_BUY[i] = "ismoto" + i + "colorbuy";
		// Each pass reloads colour slot i, then marks the default slot of motorcycle i as bought
		// and writes that to PlayerPrefs; a later pass that reads that slot sees the written 1, so
		// default slots end as bought whatever was stored.
		for(int i = 0;i < 5; ++i)
		{
			motoColorBuySwitch[i] = 0;
			isMotoColorBuy[i] = false;
			readIsMotoColorBuy(i);
			
			//默认颜色设置为已购买
			setIsMotoColorBuy(GlobalData.motoDefaultColorIndex[i] , true);
		}
		
		for(int i = 0 ;i < 40; ++i)
		{
			// Rank keys count from 1 ("levelrank1" for index 0) while unlock and leaderboard keys
			// count from 0 ("islevelunlock0", "level0topScore0"); callers reach all three through
			// 1-based level ids.
			LEVEL_RANK[i] = "levelrank" + (i + 1);
			IS_LEVEL_UNLOCK[i] = "islevelunlock" + i;
			for(int j = 0;j < 3; ++j)
			{
				LEVEL_SCORE_AND_NAME[i,j] = "level" + i + "topScore" + j;
			}
		}
		
		//初始化新手引导的Key
		for(int i = 0;i < 8; ++i)
		{
			// Tutorial keys are built here but read in a later loop, after all other per-index
			// keys exist.
			HAS_PASS_TUTORIAL[i] = "haspasstutorial" + i;
			hasPassTutorialSwitch[i] = 0;
			hasPassTutorial[i] = false;
		}
		
		//初始化赛车地图的积分数据
		for(int i = 0; i < 40; ++i)
		{
			// The level read methods take 1-based ids, hence i + 1 and ranks 1 to 3; with no
			// stored key, only level 1 reads as unlocked.
			readLevelRank(i + 1);
			readIsLevelUnlock(i + 1);
			for(int j = 1;j <= 3; ++j)
			{
				readLevelTopNameAndScore(i + 1 , j);
			}
		}
		
		
		//初始化摩托车属性数据
		for(int i = 0; i < 10; ++i)
		{
			readIsMotoUpgrade(i);
			readStartUpgradeTime(i);
			readIsMotoBuy(i);
			readMotoColorIndex(i);
			// MOTO_LEVEL keys are built inside this loop, just before readMotoLevel needs them,
			// unlike the other motorcycle keys built in the first loop.
			MOTO_LEVEL[i] = "motolevel"+i;
			motoLevel[i] = 1;
			readMotoLevel(i);
		}
		
		//初始化成就数据
		for(int i = 0; i < 8; ++i)
		{
			// Achievement keys are built and read in the same pass, so each read finds its key
			// ready.
			NEXT_ACHIEVEMENT_INDEX[i] = "nextachievementget" + i;
			CAN_GET_ACHIEVEMENT_INDEX[i] = "cangetachievement" + i;
			
			readNextAchievementGetIndex(i);
			readCanGetAchievementIndex(i);
		}
		
		//初始化新手引导
		for(int i = 0; i < 8; ++i)
		{
			readHadPassTutorial(i);
		}
		
		// Each of these reads touches only its own field and key, so their order among themselves
		// does not matter.
		readHasBuySale();
		readIsFirstPlay();				//第一次玩游戏
		readIsOnSale();					//限时折扣是否开启
		readStartSaleTime();			//限时折扣的开始时间
		
		readIsGravity();
		readGoldCupNum();				//几个金质奖杯
		readBronzeCupNum();				//几个铜质奖杯
		readSilverCupNum();				//几个银质奖杯
		readCurrentPlayerMotoID();		//当前玩家选择的摩托车
		readCurrentTrackID();			//当前玩家选择的赛道
		readCurrentDate();				//当前日期
		readMoney();					//当前金币数量
		readGold();						//当前钻石数量
		readIsSoundOn();				//音效在不在
		readIsMusicOn();				//音乐在不在
		readIsNotificationOn();			//是否打开消息通知
		readHasRate();					//是否给游戏评分
		
		readGameLength();				//读取玩家的游戏时长
		readCompleteRaceNum();			//读取完成比赛场次
		readRaceGetMoney();				//读取通关赚到的总金币
		readHasMotoNum();				//读取几部摩托
		readBuyColorNum();				//读取买了几种颜色
		readUpgradeNum();				//读取升级次数
		readBestSpeed();				//读取最高时速

		readHasShowMoreGame();			//更多游戏展示了
		
		readPlayerName()		;		//读取玩家的名字
		readHasCrateName();				//读取玩家是否更改了名字

        readHasGetDailyBonus();         //读取玩家是否获取了每日奖励

		readHasLogSecondDayData();
		
		readHasSetFirstDate();
		readFirstDate();
		
		readRewardVideoCount();
		
		readBestScore();
		
		// Flushes the colour flags written by setIsMotoColorBuy above.
		saveData();
	}
	
	public static int readBestScore()
	{
		// An unstored key reads as 0; the read refreshes the static field and returns it, so
		// callers may use either.
		bestScore = PlayerPrefs.GetInt(BEST_SCORE , 0);
		return bestScore;
	}
	
	public static void setBestScore(int temp)
	{
		// No setter in this file calls PlayerPrefs.Save; written values reach disk at the next
		// saveData or saveAllData.
		bestScore = temp;
		PlayerPrefs.SetInt(BEST_SCORE , bestScore);
	}
	
	
	public static int readRewardVideoCount()
	{
		rewardVideoCount = PlayerPrefs.GetInt(REWARDVIDEO_COUNT , 0);
		return rewardVideoCount;
	}
	
	public static void setRewardVideoCount(int count)
	{
		rewardVideoCount = count;
		PlayerPrefs.SetInt(REWARDVIDEO_COUNT , rewardVideoCount);
	}
	
	public static int readFirstDate()
	{
		// An unstored key reads as 0, replacing the field's initializer.
		firstDate = PlayerPrefs.GetInt(FIRST_DATE , 0);
		return firstDate;
	}
	
	public static void setFirstDate(int temp)
	{
		firstDate = temp;
		PlayerPrefs.SetInt(FIRST_DATE , firstDate);
	}
	
	public static bool readHasSetFirstDate()
	{
		setFirstDateSwitch = PlayerPrefs.GetInt(HAS_SET_FIRST_DATE , 0);
		// Only a stored 1 reads as true; any other int, for example 2, reads as false. Every flag
		// read in this file follows this rule.
		hasSetFirstDate = setFirstDateSwitch == 1 ? true : false;
		return hasSetFirstDate;
	}

	public static void setHasSetFirstDate(bool temp)
	{
		hasSetFirstDate = temp;
		// A flag is written as 1 for true and 0 for false, which the matching read turns back into
		// the same bool.
		PlayerPrefs.SetInt(HAS_SET_FIRST_DATE , hasSetFirstDate ? 1 : 0);
	}
	
	public static bool readHasLogSecondDayData()
	{
		logSecondDaySwitch = PlayerPrefs.GetInt(HAS_LOG_SECOND_DAY_DATA , 0);
		hasLogSecondDayData = logSecondDaySwitch == 1 ? true : false;
		return hasLogSecondDayData;
	}
	
	public static void setHasLogSecondDayData(bool temp)
	{
		hasLogSecondDayData = temp;
		PlayerPrefs.SetInt(HAS_LOG_SECOND_DAY_DATA , hasLogSecondDayData ? 1 : 0);
	}
	
	//是否购买过限时礼包
	public static bool readHasBuySale()
	{
		buySaleSwitch = PlayerPrefs.GetInt(HAS_BUY_SALE , 0);
		hasBuySale = buySaleSwitch == 1 ? true : false;
		return hasBuySale;
	}
	
	public static void setHasBuySale(bool temp)
	{
		hasBuySale = temp;
		PlayerPrefs.SetInt(HAS_BUY_SALE , hasBuySale ? 1 : 0);
	}
	
	//读取是否已经获取了每日奖励
	public static bool readHasGetDailyBonus()
	{
		getBonusSwitch = PlayerPrefs.GetInt(HAS_GET_TODAY_BONUS , 0);
		hasGetDailyBonus = getBonusSwitch == 1 ? true : false;
		return hasGetDailyBonus;
	}
	
	//设置是否已经获取了每日奖励
	public static void setHasGetDailyBonus(bool temp)
	{
		hasGetDailyBonus = temp;
		PlayerPrefs.SetInt(HAS_GET_TODAY_BONUS , hasGetDailyBonus ? 1 : 0);
	}
	
	public static bool readHasCrateName()
	{
		createNameSwitch = PlayerPrefs.GetInt(HAS_CREATE_NAME , 0);
		hasCreateName = createNameSwitch == 1 ? true : false;
		return hasCreateName;
	}
	
	public static void setHasCreateName(bool temp)
	{
		hasCreateName = temp;
		PlayerPrefs.SetInt(HAS_CREATE_NAME , hasCreateName ? 1 : 0);
	}
	
	public static string readPlayerName()
	{
		// Reads "Player" when no name is stored; setPlayerName stores whatever string it is given.
		playerName = PlayerPrefs.GetString(PLAYER_NAME , "Player");
		return playerName;
	}
	
	public static void setPlayerName(string nameStr)
	{
		playerName = nameStr;
		PlayerPrefs.SetString(PLAYER_NAME , playerName);
	}
	
	//是否展示更多游戏
	public static bool readHasShowMoreGame()
	{
		showMoreGameSwitch = PlayerPrefs.GetInt(HAS_SHOW_MORE_GAME , 0);
		hasShowMoreGame = showMoreGameSwitch == 1 ? true : false;
		return hasShowMoreGame;
	}
	
	public static void setHasShowMoreGame(bool temp)
	{
		hasShowMoreGame = temp;
		PlayerPrefs.SetInt(HAS_SHOW_MORE_GAME , hasShowMoreGame ? 1 : 0);
	}
	
	public static int readBestSpeed()
	{
		bestSpeed = PlayerPrefs.GetInt(BEST_SPEED , 0);
		return bestSpeed;
	}
	
	public static void setBestSpeed(int speed)
	{
		bestSpeed = speed;
		PlayerPrefs.SetInt(BEST_SPEED , speed);
	}
	
	public static int readUpgradeNum()
	{
		upgradeNum = PlayerPrefs.GetInt(UPGRADE_NUM , 0);
		return upgradeNum;
	}
	
	//更新升级次数
	public static void setUpgradeNum(int num)
	{
		upgradeNum = num;
		PlayerPrefs.SetInt(UPGRADE_NUM , num);
	}

	//读取买的颜色数目
	public static int readBuyColorNum()
	{
		buyColorNum = PlayerPrefs.GetInt(BUY_MOTO_COLOR_NUM , 0);
		return buyColorNum;
	}
	
	//更新买的颜色数目
	public static void setBuyColorNum(int num)
	{
		buyColorNum = num;
		PlayerPrefs.SetInt(BUY_MOTO_COLOR_NUM , num);
	}
	
	//读取有几部摩托
	public static int readHasMotoNum()
	{
		// Defaults to 1 when unstored, unlike the other counters, which default to 0.
		hasMotoNum = PlayerPrefs.GetInt(HAS_MOTO_NUM , 1);
		return hasMotoNum;
	}
	
	//设置有几部摩托
	public static void setHasMotoNum(int num)
	{
		hasMotoNum = num;
		PlayerPrefs.SetInt(HAS_MOTO_NUM , num);
	}
	
	//读取通关获取的总金币数
	public static int readRaceGetMoney()
	{
		raceGetMoney = PlayerPrefs.GetInt(RACE_GET_MONEY , 0);
		return raceGetMoney;
	}
	
	//设置通关获取的总金币数
	public static void setRaceGetMoney(int num)
	{
		raceGetMoney = num;
		PlayerPrefs.SetInt(RACE_GET_MONEY , num);
	}
	
	//读取玩家完成的赛道数量
	public static int readCompleteRaceNum()
	{
		completeRaceNum = PlayerPrefs.GetInt(COMPLETE_RACE_NUM , 0);
		return completeRaceNum;
	}
	
	//设置玩家完成的赛道数量
	public static void setCompleteRaceNum(int num)
	{
		completeRaceNum = num;
		PlayerPrefs.SetInt(COMPLETE_RACE_NUM , num);
	}
	
	//读取玩家的游戏时长
	public static int readGameLength()
	{
		gameLength = PlayerPrefs.GetInt(GAME_LENGTH , 0);
		return gameLength;
	}
	
	//更新玩家的游戏时长
	public static void setGameLength(int tempMinute)
	{
		gameLength = tempMinute;
		PlayerPrefs.SetInt(GAME_LENGTH , gameLength);
	}
	
	//读取是否已经评分
	public static bool readHasRate()
	{
		rateSwitch = PlayerPrefs.GetInt(HAS_RATE , 0);
		hasRate = rateSwitch == 1 ? true : false;
		return hasRate;
	}
	
	//设置是否已经评分
	public static void setHasRate(bool temp)
	{
		hasRate = temp;
		PlayerPrefs.SetInt(HAS_RATE , hasRate ? 1 : 0);
	}
	
	//读取是否经过新手引导
	public static bool readHadPassTutorial(int tutorialID)
	{
		// No range check: tutorialID must be 0 to 7, or the array access throws
		// IndexOutOfRangeException.
		hasPassTutorialSwitch[tutorialID] = PlayerPrefs.GetInt(HAS_PASS_TUTORIAL[tutorialID] , 0);
		hasPassTutorial[tutorialID] = hasPassTutorialSwitch[tutorialID] == 1?true:false;
		return hasPassTutorial[tutorialID];
	}
	
	//设置是否经过新手引导
	public static void setHasPassTutorial(int tutorialID , bool temp)
	{
		hasPassTutorial[tutorialID] = temp;
		PlayerPrefs.SetInt(HAS_PASS_TUTORIAL[tutorialID] , temp == true ? 1 : 0);
	}
	
	//读取关卡排行榜名字和积分
	public static string readLevelTopNameAndScore(int levelID , int rankID)
	{
		// Invalid ids return null without touching the array; valid level ids are 1 to 40 and rank
		// ids 1 to 3.
		if(levelID < 1 || levelID > 40)
			return null;
		if(rankID < 1 || rankID > 3)
			return null;
		
		// For example levelID 5 and rankID 3 use element [4,2] and key "level4topScore2"; an
		// unstored key yields the fixed placeholder string.
		levelTop3ScoreAndName[levelID - 1 , rankID - 1] = PlayerPrefs.GetString(LEVEL_SCORE_AND_NAME[levelID - 1 , rankID - 1] , "d,N/A,N/A");
		return levelTop3ScoreAndName[levelID - 1 , rankID - 1];
	}
	
	//设置关卡排行榜名字和积分
	public static void setLevelTopNameAndScore(int levelID , int rankID , string temp)
	{
		// Invalid ids are ignored silently, so neither the array nor PlayerPrefs changes.
		if(levelID < 1 || levelID > 40)
			return;
		if(rankID < 1 || rankID > 3)
			return;
		levelTop3ScoreAndName[levelID - 1 , rankID - 1] = temp;
		PlayerPrefs.SetString(LEVEL_SCORE_AND_NAME[levelID - 1 , rankID - 1] , levelTop3ScoreAndName[levelID - 1 , rankID - 1]);
	}
	
	//读取消息是否通知
	public static bool readIsNotificationOn()
	{
		// Notifications, sound, gravity, first play and sale flags all default to on when
		// unstored.
		notificationSwitch = PlayerPrefs.GetInt(IS_NOTIFICATION_ON , 1);
		isNotificationOn = notificationSwitch == 1? true : false;
		return isNotificationOn;
	}
	
	//设置消息是否通知
	public static void setIsNotificationOn(bool temp)
	{
		isNotificationOn = temp;
		PlayerPrefs.SetInt(IS_NOTIFICATION_ON , temp == true ? 1 : 0);
	}
	
	//读取音乐是否打开
	public static bool readIsMusicOn()
	{
		// The default depends on GlobalData.isGoodDevice: on when it is true, off when it is
		// false.
		musicSwitch = PlayerPrefs.GetInt(IS_MUSIC_ON , GlobalData.isGoodDevice?1:0);
		isMusicOn = musicSwitch == 1 ? true : false;
		return isMusicOn;
	}
	
	//设置音乐是否打开
	public static void setIsMusicOn(bool temp)
	{
		isMusicOn = temp;
		PlayerPrefs.SetInt(IS_MUSIC_ON , temp == true ? 1 : 0);
	}
	
	//读取声音是否打开
	public static bool readIsSoundOn()
	{
		soundSwitch = PlayerPrefs.GetInt(IS_SOUND_ON , 1);
		isSoundOn = soundSwitch == 1? true : false;
		return isSoundOn;
	}
	
	//设置声音是否打开
	public static void setIsSoundOn(bool temp)
	{
		isSoundOn = temp;
		PlayerPrefs.SetInt(IS_SOUND_ON , temp == true ? 1 : 0);
	}

	
	//读取下一个成就的索引
	public static int readNextAchievementGetIndex(int achievementID)
	{
		// No range check: achievementID must be 0 to 7.
		nextAchievementGetIndex[achievementID] = PlayerPrefs.GetInt(NEXT_ACHIEVEMENT_INDEX[achievementID] , 0);
		return nextAchievementGetIndex[achievementID];
	}
	
	//设置下一个成就的索引
	public static void setNextAchievementGetIndex(int achievementID , int nextIndex)
	{
		nextAchievementGetIndex[achievementID] = nextIndex;
		PlayerPrefs.SetInt(NEXT_ACHIEVEMENT_INDEX[achievementID] , nextIndex);
	}

	
	//读取可以获取的成就的索引
	public static int readCanGetAchievementIndex(int achievementID)
	{
		// -1 is the default when no key is stored.
		canGetAchievementIndex[achievementID] = PlayerPrefs.GetInt(CAN_GET_ACHIEVEMENT_INDEX[achievementID] , -1);
		return canGetAchievementIndex[achievementID];
	}
	
	//设置可以获取的成就的索引
	public static void setCanGetAchievementIndex(int achievementID , int canGetIndex)
	{
		canGetAchievementIndex[achievementID] = canGetIndex;
		PlayerPrefs.SetInt(CAN_GET_ACHIEVEMENT_INDEX[achievementID] , canGetIndex);
	}
	
	//读取每部摩托车是否由买过
	public static bool readIsMotoBuy(int motoID)
	{
		// Motorcycle 0 defaults to bought and the others to not bought; motoID outside 0 to 9
		// throws, as there is no range check.
		motoBuySwitch[motoID] = PlayerPrefs.GetInt(IS_MOTO_BUY[motoID] , (motoID == 0)?1:0);	//第一部摩托车设置为已购买
		isMotoBuy[motoID] = motoBuySwitch[motoID] == 1?true : false;
		return isMotoBuy[motoID];
	}
	
	//设置摩托车买了没有
	public static void setIsMotoBuy(int motoID , bool temp)
	{
		isMotoBuy[motoID] = temp;
		PlayerPrefs.SetInt(IS_MOTO_BUY[motoID] , temp == true ? 1 : 0);
	}
	
	//读取是否关卡解锁
	public static bool readIsLevelUnlock(int levelID)
	{
		// Invalid ids return false without touching the arrays; level 1 defaults to unlocked,
		// every other level to locked.
		if(levelID < 1 || levelID > 40)
			return false;
		levelUnlockSwitch[levelID-1] = PlayerPrefs.GetInt(IS_LEVEL_UNLOCK[levelID-1] , levelID == 1?1:0);
		isLevelUnlock[levelID-1] = levelUnlockSwitch[levelID-1]==1?true:false;
		return isLevelUnlock[levelID-1];
	}
	
	//设置是否关卡解锁
	public static void setIsLevelUnlock(int levelID , bool temp)
	{
		if(levelID < 1 || levelID > 40)
			return;
		isLevelUnlock[levelID-1] = temp;
		PlayerPrefs.SetInt(IS_LEVEL_UNLOCK[levelID-1] , temp==true?1:0);
	}
	
	//读取level对应难度
	public static int readLevelRank(int levelID)
	{
		// 7 is returned both as the default for an unstored key and for an invalid id.
		if(levelID < 1 || levelID > 40)
			return 7;
		levelRank[levelID-1] = PlayerPrefs.GetInt(LEVEL_RANK[levelID-1] , 7);
		return levelRank[levelID-1];
	}
	
	//设置level对应难度
	public static void setLevelRank(int levelID , int rank)
	{
		if(levelID < 1 || levelID > 40)
			return;
		levelRank[levelID-1] = rank;
		PlayerPrefs.SetInt(LEVEL_RANK[levelID-1] , levelRank[levelID-1]);
	}
	
	//读取摩托车颜色编号
	public static int readMotoColorIndex(int motoID)
	{
		// Invalid ids return 0 without touching the array; the default comes from
		// GlobalData.motoDefaultColorIndex, as in init.
		if(motoID < 0 || motoID >= 10)
			return 0;
		motoColorIndex[motoID] = PlayerPrefs.GetInt(MOTO_COLOR_INDEX[motoID] ,GlobalData.motoDefaultColorIndex[motoID]);
		return motoColorIndex[motoID];
	}
	
	//设置摩托车颜色编号
	public static void setMotoColorIndex(int motoID , int colorID)
	{
		if(motoID < 0 || motoID >= 10)
			return;
		// Colour slots are limited to 0 to 4; for example setMotoColorIndex(2, 5) changes nothing.
		if(colorID < 0 || colorID >= 5)
			return;
		motoColorIndex[motoID] = colorID;
		PlayerPrefs.SetInt(MOTO_COLOR_INDEX[motoID] , motoColorIndex[motoID]);
	}
	
	//读取摩托车颜色有没有被购买!
	public static bool readIsMotoColorBuy(int colorID)
	{
		// Invalid slots return false without reading PlayerPrefs.
		if(colorID < 0 || colorID >= 5)
			return false;
		motoColorBuySwitch[colorID] = PlayerPrefs.GetInt(IS_MOTO_COLOR_BUY[colorID] , 0);
		isMotoColorBuy[colorID] = (motoColorBuySwitch[colorID] == 1)?true : false;
		return isMotoColorBuy[colorID];
	}
	
	//设置摩托车颜色已经被买了
	public static void setIsMotoColorBuy(int colorID , bool temp)
	{
		// Invalid slots are ignored, which is how init skips a default colour outside 0 to 4.
		if(colorID < 0 || colorID >= 5)
			return;
		isMotoColorBuy[colorID] = temp;
		PlayerPrefs.SetInt(IS_MOTO_COLOR_BUY[colorID] , temp == true ? 1 : 0);
	}
	
	//读取是否为第一次玩
	public static bool readIsFirstPlay()
	{
		firstPlaySwitch = PlayerPrefs.GetInt(IS_FIRST_PLAY , 1);
		isFirstPlay = firstPlaySwitch == 1?true : false;
		return isFirstPlay;
	}
	
	//设置是否为第一次玩
	public static void setIsFirstPlay(bool temp)
	{
		isFirstPlay = temp;
		PlayerPrefs.SetInt(IS_FIRST_PLAY , isFirstPlay==true?1:0);
	}
	
	//读取是否为折扣开启
	public static bool readIsOnSale()
	{
		onsaleSwitch = PlayerPrefs.GetInt(IS_ON_SALE , 1);
		isOnSale = onsaleSwitch==1?true:false;
		return isOnSale;
	}
	
	//设置是否为折扣开启
	public static void setIsOnSale(bool temp)
	{
		isOnSale = temp;
		PlayerPrefs.SetInt(IS_ON_SALE , isOnSale==true?1:0);
	}
	
	//读取折扣开启时间
	public static long readStartSaleTime()
	{
		// A stored string that is not a whole number makes long.Parse throw FormatException; an
		// unstored key parses "0".
		startSaleTime = long.Parse(PlayerPrefs.GetString(START_SALE_TIME , "0"));
		return startSaleTime;
	}
	
	//设置折扣开启时间
	public static void setStartSaleTime(long temp)
	{
		startSaleTime = temp;
		// Concatenation with an empty string formats the long as decimal text, which
		// readStartSaleTime parses back.
		PlayerPrefs.SetString(START_SALE_TIME , startSaleTime+"");
	}
	
	//读取升级开启时间
	public static long readStartUpgradeTime(int motoID)
	{
		// No range check on motoID; the same string storage and parsing as the sale time apply.
		startUpgradeTime[motoID] = long.Parse(PlayerPrefs.GetString(START_UPGRADE_TIME[motoID] , "0"));
		return startUpgradeTime[motoID];
	}
	
	//设置开启时间
	public static void setStartUpgradeTime(int motoID , long temp)
	{
		startUpgradeTime[motoID] = temp;
		PlayerPrefs.SetString(START_UPGRADE_TIME[motoID] , startUpgradeTime[motoID]+"");
	}

	//读取是否重力控制 
	public static bool readIsGravity()
	{
		gravitySwitch = PlayerPrefs.GetInt(IS_GRAVITY , 1);
		isGravityControl = gravitySwitch==1?true:false;
		return isGravityControl;
	}
	
	//设置是否重力控制 
		public static void setGravity(bool temp)
	{
		// Gravity control defaults to on when no key is stored.
		isGravityControl = temp;
		PlayerPrefs.SetInt(IS_GRAVITY , isGravityControl==true?1:0);
	}
	
	
	//读取铜奖杯数量
	public static int readBronzeCupNum()
	{
		// Bronze and silver cup counts default to 0 when unstored.
		bronzeCupNum = PlayerPrefs.GetInt(BRONZE_CUP_NUM , 0);
		return bronzeCupNum;
	}
	
	//设置获取的铜奖杯数量
	public static void setBronzeCupNum(int num)
	{
		bronzeCupNum = num;
		PlayerPrefs.SetInt(BRONZE_CUP_NUM , bronzeCupNum);
	}
	
	//读取银奖杯数量
	public static int readSilverCupNum()
	{
		silverCupNum = PlayerPrefs.GetInt(SILVER_CUP_NUM , 0);
		return silverCupNum;
	}
	
	public static void setSilverCupNum(int num)
	{
		silverCupNum = num;
		PlayerPrefs.SetInt(SILVER_CUP_NUM , silverCupNum);
	}
	
	//读取金牌数量
	public static int readGoldCupNum()
	{
		// The default is goldCupNum's current value: 0 from its initializer on the first load,
		// otherwise whatever the field already holds.
		goldCupNum = PlayerPrefs.GetInt(GOLD_CUP_NUM , goldCupNum);
		return goldCupNum;
	}
	
	//设置金牌数量
	public static void setGoldCupNum(int num)
	{
		goldCupNum = num;
		PlayerPrefs.SetInt(GOLD_CUP_NUM , goldCupNum);
	}

 	//读取金币数量
	public static int readMoney()
	{
		// A negative result from Platform.readMoney makes the value come from PlayerPrefs instead,
		// defaulting to 10000 when unstored; zero or positive results are used as is.
		currentMoney = Platform.readMoney();
		if (currentMoney < 0)
		{
			currentMoney = PlayerPrefs.GetInt(MONEY , 10000);
		}
		return currentMoney;
	}

	//设置金币数量
	public static void setMoney(int money)
	{
		currentMoney = money;
		// PlayerPrefs is written only when Platform.saveMoney returns false, so after a platform
		// save succeeds the PlayerPrefs copy keeps its older value, which a later fallback read
		// would return.
		if (!Platform.saveMoney(currentMoney))
		{
			PlayerPrefs.SetInt(MONEY, currentMoney);
		}
	}

	//读取钻石数量
	public static int readGold()
	{
		// Same fallback as readMoney, but an unstored gold key defaults to 0.
		currentGold =  Platform.readCoins();
		if (currentGold < 0)
		{
			currentGold = PlayerPrefs.GetInt(GOLD, 0);
		}
		return currentGold;
	}
	
	//设置钻石数量
	public static void setGold(int gold)
	{
		currentGold = gold;
		// As in setMoney, PlayerPrefs is written only when the platform save reports false.
		if (!Platform.saveCoins(currentGold))
		{
			PlayerPrefs.SetInt(GOLD, currentGold);
		}
	}
	
	//读取摩托车升级与否
	public static bool readIsMotoUpgrade(int motoID)
	{
		// Invalid ids return false without touching the arrays.
		if(motoID < 0 || motoID >= 10)
			return false;
		
		motoUpgradeSwitch[motoID] = PlayerPrefs.GetInt(IS_MOTO_UPGRADE[motoID] , 0);
		isMotoUpgrade[motoID] = motoUpgradeSwitch[motoID] == 1?true:false;
		return isMotoUpgrade[motoID];
	}
	
	public static void setIsMotoUpgrade(int motoID , bool temp)
	{
		// Invalid ids are ignored, leaving the field and key unchanged.
		if(motoID < 0 || motoID >= 10)
			return;
		isMotoUpgrade[motoID] = temp;
		PlayerPrefs.SetInt(IS_MOTO_UPGRADE[motoID] , temp==true?1:0);
	}
	
	//读取当前玩家选择的摩托车
	public static int readCurrentPlayerMotoID()
	{
		// Any stored int is accepted here, although setCurrentPlayerMotoID writes only 0 to 9.
		currentPlayerMoto = PlayerPrefs.GetInt(CURRENT_PLAYERMOTO , 0);
		return currentPlayerMoto;
	}
	
	public static void setCurrentPlayerMotoID(int id)
	{
		if(id < 0 || id >= 10)
			return;
		currentPlayerMoto = id;
		PlayerPrefs.SetInt(CURRENT_PLAYERMOTO , currentPlayerMoto);
	}
	
	//读取当前玩家选择的赛道
	public static int readCurrentTrackID()
	{
		currentTrack = PlayerPrefs.GetInt(CURRENT_TRACK , 0);
		return currentTrack;
	}
	
	public static void setCurrentTrackID(int id)
	{
		// Only ids 0 to 8 are accepted; other values leave the field and key unchanged, including
		// when saveAllData calls this.
		if(id < 0 || id >= 9)
			return;
		currentTrack = id;
		PlayerPrefs.SetInt(CURRENT_TRACK , currentTrack);
	}
	
	//读取当前游戏日期
	public static int readCurrentDate()
	{
		currentDate = PlayerPrefs.GetInt(CURRENT_DATE , 20141210);
		return currentDate;
	}
	
	public static void setCurrentDate(int date)
	{
		currentDate = date;
		PlayerPrefs.SetInt(CURRENT_DATE , currentDate);
	}
	
	//读取摩托车等级
	public static int readMotoLevel(int motoID)
	{
		// Defaults to level 1 when unstored; motoID outside 0 to 9 throws, as there is no range
		// check.
		motoLevel[motoID] = PlayerPrefs.GetInt(MOTO_LEVEL[motoID] , 1);
		return motoLevel[motoID];
	}
	
	public static void setMotoLevel(int motoID , int level)
	{
		motoLevel[motoID] = level;
		PlayerPrefs.SetInt(MOTO_LEVEL[motoID] , motoLevel[motoID]);
	}
	
	//保存数据
	public static void saveData()
	{
		// Writes pending PlayerPrefs changes to disk.
		PlayerPrefs.Save();
	}
	
	//保存全部数据
	public static void saveAllData()
	{
		// Rewrites each in-memory field through its setter, then flushes once; range-checked
		// setters skip invalid values silently, and the leaderboard strings are not rewritten
		// here, as only setLevelTopNameAndScore stores them.
		setBestScore(bestScore);
		
		//用户购买过限时购买
		setHasBuySale(hasBuySale);
		
		setFirstDate(firstDate);
		
		setHasSetFirstDate(hasSetFirstDate);

		setHasLogSecondDayData(hasLogSecondDayData);
		
		setHasGetDailyBonus(hasGetDailyBonus);
		
		setHasCreateName(hasCreateName);
		setPlayerName(playerName);
		
		setHasShowMoreGame(hasShowMoreGame);
		
		setBestSpeed(bestSpeed);

		setUpgradeNum(upgradeNum);
		setBuyColorNum(buyColorNum);
		setHasMotoNum(hasMotoNum);
		setRaceGetMoney(raceGetMoney);
		setCompleteRaceNum(completeRaceNum);
		setGameLength(gameLength);
		
		setHasRate(hasRate);
		
		setIsNotificationOn(isNotificationOn);
		
		setIsMusicOn(isMusicOn);
		setIsSoundOn(isSoundOn);

		setIsFirstPlay(isFirstPlay);
		setIsOnSale(isOnSale);
		setStartSaleTime(startSaleTime);
		
		setBronzeCupNum(bronzeCupNum);
		setSilverCupNum(silverCupNum);
		setGoldCupNum(goldCupNum);
		
		// Money and gold go to Platform first, so PlayerPrefs gets them only when the platform
		// save returns false.
		setMoney(currentMoney);
		setGold(currentGold);
		setGravity(isGravityControl);
		
		setCurrentPlayerMotoID(currentPlayerMoto);
		setCurrentTrackID(currentTrack);
		setCurrentDate(currentDate);
		setRewardVideoCount(rewardVideoCount);
		
		//摩托车数据
		for(int i = 0; i < 10; ++i)
		{
			setIsMotoUpgrade(i , isMotoUpgrade[i]);
			setStartUpgradeTime(i , startUpgradeTime[i]);
			setMotoLevel(i , motoLevel[i]);
			setIsMotoBuy(i , isMotoBuy[i]);
			
			// A colour slot outside 0 to 4 is skipped, leaving that motorcycle's stored slot
			// unchanged.
			setMotoColorIndex(i , motoColorIndex[i]);//保存摩托车颜色
		}
		
		//摩托车颜色购买数据
		for(int i = 0; i < 5; ++i)
		{
			setIsMotoColorBuy(i , isMotoColorBuy[i]);
		}
		
		for(int i = 0; i < 8; ++i)
		{
			setHasPassTutorial(i , hasPassTutorial[i]);
		}
		
		for(int i = 0; i < 40; ++i)
		{
			// Level setters take 1-based ids, hence i + 1.
			setLevelRank(i + 1 , levelRank[i]);
			setIsLevelUnlock(i + 1 , isLevelUnlock[i]);
		}
		
		for(int i = 0;i < 8; ++i)
		{
			setNextAchievementGetIndex(i , nextAchievementGetIndex[i]);
			setCanGetAchievementIndex(i , canGetAchievementIndex[i]);
		}

		// Without this flush the writes above stay in memory only.
		PlayerPrefs.Save();	//保存
	}
}
