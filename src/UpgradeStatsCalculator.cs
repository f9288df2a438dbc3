/*
 * Computes per-level upgrade price, duration and crystal cost. Each public getter stores its
 * private formula in a static delegate field on first use and calls it through Memoize. The price
 * and time formulas recurse down to level 2, multiplying by a growth factor that shrinks as the
 * level rises. The crystal cost is a flat step table.
 */
using System;
using System.Collections.Generic;

public static class UpgradeStatsCalculator
{
	private static Func<int, float> upgradePriceFunc;

	private static Func<int, float> upgradeTimeSecondsFunc;

	private static Func<int, int> upgradePriceInCrystalsFunc;

	/// <summary>
	/// Returns a closure over its own dictionary: the first call for an argument runs func and
	/// stores the result, and repeated arguments return the stored value.
	/// </summary>
	public static Func<Arg, Result> Memoize<Arg, Result>(this Func<Arg, Result> func)
	{
		Dictionary<Arg, Result> dictionary = new Dictionary<Arg, Result>();
		return delegate(Arg arg)
		{
			Result value;
			if (!dictionary.TryGetValue(arg, out value))
			{
				value = func(arg);
				dictionary.Add(arg, value);
			}
			return value;
		};
	}

	public static float GetUpgradePrice(int level)
	{
		return (upgradePriceFunc ?? (upgradePriceFunc = _getUpgradePrice)).Memoize()(level);
	}

	/// <summary>
	/// Levels 2 and below, zero and negatives included, cost 1000. Example: level 3 gives 1000 ×
	/// 1.8 = 1800, and level 4 gives 3240.
	/// </summary>
	private static float _getUpgradePrice(int level)
	{
		if (level <= 2)
		{
			return 1000f;
		}
		if (level >= 3 && level <= 10)
		{
			return _getUpgradePrice(level - 1) * 1.8f;
		}
		if (level >= 11 && level <= 20)
		{
			return _getUpgradePrice(level - 1) * 1.5f;
		}
		if (level >= 21 && level <= 30)
		{
			return _getUpgradePrice(level - 1) * 1.3f;
		}
		if (level >= 31 && level <= 40)
		{
			return _getUpgradePrice(level - 1) * 1.2f;
		}
		// Above level 40 each level multiplies by 1.15 with no cap, and the recursion depth grows
		// with the level.
		return _getUpgradePrice(level - 1) * 1.15f;
	}

	public static float GetUpgradeTimeSeconds(int level)
	{
		return (upgradeTimeSecondsFunc ?? (upgradeTimeSecondsFunc = _getUpgradeTimeSeconds)).Memoize()(level);
	}

	private static float _getUpgradeTimeSeconds(int level)
	{
		if (level <= 2)
		{
			// The 120-second base goes through DodajZmniejszCzasBudowy, so level 3 takes that
			// result × 1.7.
			return Bonusy.instancja.DodajZmniejszCzasBudowy(120f);
		}
		if (level >= 3 && level <= 10)
		{
			return _getUpgradeTimeSeconds(level - 1) * 1.7f;
		}
		if (level >= 11 && level <= 20)
		{
			return _getUpgradeTimeSeconds(level - 1) * 1.2f;
		}
		// From level 21 upward, each level adds 5%.
		return _getUpgradeTimeSeconds(level - 1) * 1.05f;
	}

	public static int GetUpgradePriceInCrystals(int level)
	{
		return (upgradePriceInCrystalsFunc ?? (upgradePriceInCrystalsFunc = _getUpgradePriceInCrystals)).Memoize()(level);
	}

	private static int _getUpgradePriceInCrystals(int level)
	{
		if (level >= 1 && level <= 10)
		{
			return 2;
		}
		if (level >= 11 && level <= 20)
		{
			return 5;
		}
		if (level >= 21 && level <= 30)
		{
			return 10;
		}
		if (level >= 31 && level <= 40)
		{
			return 15;
		}
		// Level 0, negative levels and levels above 40 all fall through to 20 crystals.
		return 20;
	}
}
