// Does the engine's part and the game's start: loads the save data, records one finished race and saves it.
// PlayerPrefs.json and Platform.txt are read from and written to the current folder.
using System;
using System.Linq;
using UnityEngine;

public class Program
{
	public static void Main()
	{
		//The engine creates the garage and hands it the display platform from the scene
		Garage garage = new Garage();
		garage.motoShowPlatform = new Transform();
		
		GameData.init();
		printState("Loaded");
		
		//One finished race
		int raceScore = 1200;
		GameData.setCompleteRaceNum(GameData.completeRaceNum + 1);
		GameData.setMoney(GameData.currentMoney + 500);
		GameData.setRaceGetMoney(GameData.raceGetMoney + 500);
		if(raceScore > GameData.bestScore)
			GameData.setBestScore(raceScore);
		GameData.setIsLevelUnlock(2 , true);
		
		GameData.saveAllData();
		printState("After the race");
	}
	
	private static void printState(string title)
	{
		int moto = GameData.currentPlayerMoto;
		Console.WriteLine(title + ":");
		Console.WriteLine("  money " + GameData.currentMoney + ", gems " + GameData.currentGold);
		Console.WriteLine("  bikes bought " + GameData.isMotoBuy.Count(bought => bought) + ", bike " + moto + " at level " + GameData.motoLevel[moto] + " in colour " + GameData.motoColorIndex[moto]);
		Console.WriteLine("  tracks unlocked " + GameData.isLevelUnlock.Count(unlocked => unlocked) + ", races completed " + GameData.completeRaceNum + ", best score " + GameData.bestScore);
		Console.WriteLine("  track 1 leaderboard slot 1: " + GameData.levelTop3ScoreAndName[0 , 0]);
	}
}
