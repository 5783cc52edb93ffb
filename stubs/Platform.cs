// Stand-in for Platform, the game's bridge to the phone's own storage (native code these machines lack).
// Money and coins (the gems GameData calls gold) are kept in Platform.txt in the current folder,
// one "name amount" line each; a read gives -1 when the store holds none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public class Platform
{
	private static string FILE = "Platform.txt";

	public static int readMoney()
	{
		return read("money");
	}

	public static bool saveMoney(int money)
	{
		return save("money", money);
	}

	public static int readCoins()
	{
		return read("coins");
	}

	public static bool saveCoins(int coins)
	{
		return save("coins", coins);
	}

	private static Dictionary<string, int> load()
	{
		var amounts = new Dictionary<string, int>();
		if (File.Exists(FILE))
		{
			foreach (string line in File.ReadAllLines(FILE))
			{
				string[] parts = line.Split(' ');
				amounts[parts[0]] = int.Parse(parts[1]);
			}
		}
		return amounts;
	}

	private static int read(string name)
	{
		return load().TryGetValue(name, out int amount) ? amount : -1;
	}

	//Writes the amount at once; false when the file cannot be written
	private static bool save(string name, int amount)
	{
		var amounts = load();
		amounts[name] = amount;
		try
		{
			File.WriteAllLines(FILE, amounts.Select(pair => pair.Key + " " + pair.Value));
			return true;
		}
		catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
		{
			return false;
		}
	}
}
