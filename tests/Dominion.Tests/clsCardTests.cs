/*
 * Checks with xUnit the clsCard rules that the main form's lists and filters rely on. Sets must
 * appear in contiguous runs in CardNo order, and the System bit must mark only None and Knights.
 * The random-kingdom flag must match the kingdom piles, costs must stay inside the filter array
 * bounds, and only the Fan set may count as a fan expansion.
 */
using System;	// Etc
using System.Collections.Generic;	// ジェネリック コレクションを使う
using System.Linq;	// Linq使用
using Xunit;

namespace Dominion.Tests
{
	// frmMain の一覧とボタンが頼る clsCard の規則 (WPF の型には触れない)
	public class clsCardTests
	{
		private static IEnumerable<clsCard.CardNo> Cards()
		{
			// Every CardNo except None, in enum value order, so the run test sees the cards in the
			// order the enum declares them.
			return Enum.GetValues(typeof(clsCard.CardNo)).Cast<clsCard.CardNo>().Where(no => no != clsCard.CardNo.None);
		}

		[Fact]
		public void EachSetStandsTogetherInCardNoOrder()
		{
			// 見出しはセットが変わるたびに付くので、セットは一度ずつだけ現れる
			var runs = new List<clsCard.CardSets>();
			foreach (var no in Cards())
			{
				var sets = clsCard.get_Sets(no);
				// A new run starts whenever a card's set differs from the previous card's: Base,
				// Base, Intrigue gives the runs Base, Intrigue.
				if (runs.Count == 0 || runs.Last() != sets)
				{
					runs.Add(sets);
				}
			}
			Assert.Equal(runs.Distinct().Count(), runs.Count);
			// Expects one run per set except System, which only None uses and Cards() skips: 10
			// sets minus 1 gives 9 runs.
			Assert.Equal(Enum.GetValues(typeof(clsCard.CardSets)).Length - 1, runs.Count);
		}

		[Fact]
		public void SystemMarksOnlyNoneAndKnights()
		{
			var system = Enum.GetValues(typeof(clsCard.CardNo)).Cast<clsCard.CardNo>().Where(no => clsCard.get_IsType(no, clsCard.CardType.System)).ToArray();
			Assert.Equal(new[] { clsCard.CardNo.None, clsCard.CardNo.Knights }, system);
		}

		[Fact]
		public void IsRandamKingdomOnlyForKingdomPiles()
		{
			Assert.True(clsCard.IsRandamKingdom(clsCard.CardNo.Village));
			Assert.True(clsCard.IsRandamKingdom(clsCard.CardNo.Knights));
			Assert.False(clsCard.IsRandamKingdom(clsCard.CardNo.Copper));
			Assert.False(clsCard.IsRandamKingdom(clsCard.CardNo.Diadem));
			Assert.False(clsCard.IsRandamKingdom(clsCard.CardNo.Survivors));
			Assert.False(clsCard.IsRandamKingdom(clsCard.CardNo.SirMartin));
		}

		[Fact]
		public void CostsFitTheFilterArrays()
		{
			// frmMain はコイン 0～11 とポーション 0～1 を配列の添字に使う
			foreach (var no in Cards())
			{
				Assert.InRange(clsCard.get_Coin(no), 0, 11);
				Assert.InRange(clsCard.get_Potion(no), 0, 1);
			}
		}

		[Fact]
		public void OnlyTheFanSetIsFanExpantion()
		{
			Assert.True(clsCard.get_IsFanExpantion(clsCard.CardNo.FanPlaceholder));
			Assert.False(clsCard.get_IsFanExpantion(clsCard.CardNo.Colony));
		}
	}
}
