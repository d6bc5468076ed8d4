/*
 * Holds a fixed, read-only catalogue of card facts keyed by the CardNo enum: each card's set,
 * combined type flags, coin cost, potion cost and whether it may be picked at random as a kingdom
 * card. All the data sits in one static dictionary, built once when the type is initialized. Every
 * static getter is a direct lookup into it, so the getters can be called in any order and share no
 * changing state. get_SetsName turns a set into its Japanese heading text, get_IsType tests type
 * bits, and get_CardImage loads the card picture from an application resource named after the enum
 * member.
 */
using System;	// Etc
using System.Collections.Generic;	// ジェネリック コレクションを使う
using System.Windows.Media.Imaging;	// BitmapSource

namespace Dominion
{
	/// <summary>
	/// カードの情報
	/// </summary>
	public class clsCard
	{
		#region " 列挙 "

		/// <summary>
		/// カード番号。frmMain はこの順に並べてセットごとに見出しを付けるので、同じセットのカードは並べて置く。
		/// </summary>
		public enum CardNo
		{
			/// <summary>
			/// None is the heading value. Its table row gives set System, type System and both
			/// costs 0. get_CardImage returns null for it, and the tests' card enumeration skips
			/// it, so it never counts as a real card.
			/// </summary>
			None,

			// 基本
			Copper,
			/// <summary>
			/// Basic treasures, victory cards and Curse have false in the random-kingdom column, so
			/// IsRandamKingdom returns false for them even though they belong to the Base set; in
			/// this set only the piles from Cellar onward return true.
			/// </summary>
			Silver,
			Gold,
			Estate,
			Duchy,
			Province,
			Curse,
			Cellar,
			Chapel,
			Moat,
			Chancellor,
			Village,
			Woodcutter,
			Workshop,
			Bureaucrat,
			Feast,
			Gardens,
			Militia,
			Moneylender,
			Remodel,
			Smithy,
			Spy,
			Thief,
			ThroneRoom,
			CouncilRoom,
			Festival,
			Laboratory,
			Library,
			Market,
			Mine,
			Witch,
			Adventurer,

			// 陰謀
			Courtyard,
			Pawn,
			SecretChamber,
			GreatHall,
			Masquerade,
			ShantyTown,
			Steward,
			Swindler,
			WishingWell,
			Baron,
			Bridge,
			Conspirator,
			Coppersmith,
			Ironworks,
			MiningVillage,
			Scout,
			Duke,
			Minion,
			Saboteur,
			Torturer,
			TradingPost,
			Tribute,
			Upgrade,
			/// <summary>
			/// Harem's row combines two non-action types, Treasure | Victory (8 + 16 = 24), so
			/// get_IsType answers true for either bit on its own.
			/// </summary>
			Harem,
			Nobles,

			// 海辺
			Embargo,
			Haven,
			Lighthouse,
			NativeVillage,
			PearlDiver,
			Ambassador,
			FishingVillage,
			Lookout,
			Smugglers,
			Warehouse,
			Caravan,
			Cutpurse,
			Island,
			Navigator,
			PirateShip,
			Salvager,
			SeaHag,
			TreasureMap,
			Bazaar,
			Explorer,
			GhostShip,
			MerchantShip,
			Outpost,
			Tactician,
			Treasury,
			Wharf,

			// 錬金術
			Potion,
			/// <summary>
			/// Alchemy rows may cost potions: Transmute's row is coin 0, potion 1, so get_Coin
			/// returns 0 and get_Potion returns 1. The tests require every potion cost to be 0 or
			/// 1.
			/// </summary>
			Transmute,
			Vineyard,
			Herbalist,
			Apothecary,
			ScryingPool,
			University,
			Alchemist,
			Familiar,
			PhilosophersStone,
			Golem,
			Apprentice,
			Possession,

			// 繁栄
			Platinum,
			/// <summary>
			/// Colony has the highest coin cost in the table, 11, which is the top of the 0 to 11
			/// range the tests enforce for coin costs; a costlier entry would fail that test.
			/// </summary>
			Colony,
			Loan,
			TradeRoute,
			Watchtower,
			Bishop,
			Monument,
			Quarry,
			Talisman,
			WorkersVillage,
			City,
			Contraband,
			CountingHouse,
			Mint,
			Mountebank,
			Rabble,
			RoyalSeal,
			Vault,
			Venture,
			Goons,
			GrandMarket,
			Hoard,
			Bank,
			Expand,
			Forge,
			KingsCourt,
			Peddler,

			// 収穫祭
			Hamlet,
			FortuneTeller,
			Menagerie,
			FarmingVillage,
			HorseTraders,
			Remake,
			Tournament,
			YoungWitch,
			Harvest,
			HornOfPlenty,
			HuntingParty,
			Jester,
			Fairgrounds,
			/// <summary>
			/// The five prizes from BagOfGold to TrustySteed carry NotSupply and Prize, cost 0
			/// coins and have false in the random-kingdom column.
			/// </summary>
			BagOfGold,
			Diadem,
			Followers,
			Princess,
			TrustySteed,

			// 異郷
			Crossroads,
			Duchess,
			FoolsGold,
			Develop,
			Oasis,
			Oracle,
			Scheme,
			Tunnel,
			JackOfAllTrades,
			NobleBrigand,
			NomadCamp,
			SilkRoad,
			SpiceMerchant,
			Trader,
			Cache,
			Cartographer,
			Embassy,
			Haggler,
			Highway,
			IllGottenGains,
			Inn,
			Mandarin,
			Margrave,
			Stables,
			BorderVillage,
			Farmland,

			// 暗黒時代
			PoorHouse,
			Beggar,
			Squire,
			Vagrant,
			Forager,
			Hermit,
			MarketSquare,
			Sage,
			Storeroom,
			Urchin,
			Armory,
			DeathCart,
			Feodum,
			Fortress,
			Ironmonger,
			Marauder,
			Procession,
			Rats,
			Scavenger,
			WanderingMinstrel,
			BandOfMisfits,
			BanditCamp,
			Catacombs,
			Count,
			Counterfeit,
			Cultist,
			Graverobber,
			JunkDealer,
			/// <summary>
			/// Knights stands for the whole pile. Its row is the only one besides None that carries
			/// the System bit, combined with Action, Attack and Knight. It is also the one
			/// Knight-typed entry with true in the random-kingdom column.
			/// </summary>
			Knights,
			Mystic,
			Pillage,
			Rebuild,
			Rogue,
			Altar,
			HuntingGrounds,
			/// <summary>
			/// The ten named knights from DameAnna to SirVander all have false in the
			/// random-kingdom column, so only Knights itself can be chosen. SirMartin's row differs
			/// from the rest with a coin cost of 4 instead of 5.
			/// </summary>
			DameAnna,
			DameJosephine,
			DameMolly,
			DameNatalie,
			DameSylvia,
			SirBailey,
			SirDestry,
			SirMartin,
			SirMichael,
			SirVander,
			/// <summary>
			/// The five Ruins from AbandonedMine to Survivors are Action | Ruins, cost 0 and are
			/// never chosen at random.
			/// </summary>
			AbandonedMine,
			RuinedLibrary,
			RuinedMarket,
			RuinedVillage,
			Survivors,
			/// <summary>
			/// The three shelters are NotSupply | Shelter with coin cost 1. Hovel's row has no
			/// Action, Treasure or Victory bit, only Reaction.
			/// </summary>
			Hovel,
			Necropolis,
			OvergrownEstate,
			/// <summary>
			/// Spoils, Madman and Mercenary are NotSupply, cost 0 coins and have false in the
			/// random-kingdom column.
			/// </summary>
			Spoils,
			Madman,
			Mercenary,

			// ファン
			FanPlaceholder,
		}

		/// <summary>
		/// セット。値は 0 から順に並ぶ (frmMain が配列の添字に使う)。
		/// </summary>
		public enum CardSets
		{
			/// <summary>
			/// System is value 0 and is used only by None's row. get_SetsName falls into its
			/// default branch for it and returns an empty string.
			/// </summary>
			System,
			Base,
			Intrigue,
			Seaside,
			Alchemy,
			Prosperity,
			Cornucopia,
			Hinterlands,
			DarkAges,
			/// <summary>
			/// Fan is the last value, 9, and get_IsFanExpantion returns true for this set only.
			/// </summary>
			Fan,
		}

		/// <summary>
		/// Each CardType member is a distinct power of two, so one card's types combine with | and
		/// are read back with &amp;. Example: Followers is NotSupply | Action | Attack | Prize = 2
		/// + 4 + 64 + 1024 = 1094.
		/// </summary>
		[Flags]
		public enum CardType : int
		{
			/// <summary>
			/// System is value 1. In the table it marks only None and Knights, which the tests
			/// check.
			/// </summary>
			System = 1 << 0,
			/// <summary>
			/// NotSupply (value 2) appears on prizes, shelters, Spoils, Madman and Mercenary, all
			/// of which have false in the random-kingdom column.
			/// </summary>
			NotSupply = 1 << 1,
			Action = 1 << 2,
			Treasure = 1 << 3,
			Victory = 1 << 4,
			Curse = 1 << 5,
			Attack = 1 << 6,
			Reaction = 1 << 7,
			Duration = 1 << 8,
			/// <summary>
			/// Permanent (value 512) appears in the table only on FanPlaceholder, combined with
			/// Action.
			/// </summary>
			Permanent = 1 << 9,
			Prize = 1 << 10,
			/// <summary>
			/// Knight (value 2048) is set on Knights and on each of the ten named knights.
			/// </summary>
			Knight = 1 << 11,
			Looter = 1 << 12,
			Ruins = 1 << 13,
			Shelter = 1 << 14,
		}

		#endregion

		#region " カードデータ "

		// セット, タイプ, コイン, ポーション, ランダムに王国カードとして選べるか
		private static readonly Dictionary<CardNo, (CardSets Sets, CardType Type, int Coin, int Potion, bool IsRandamKingdom)> _data = new Dictionary<CardNo, (CardSets Sets, CardType Type, int Coin, int Potion, bool IsRandamKingdom)>
		{
			{ CardNo.None, (CardSets.System, CardType.System, 0, 0, false) },

			// 基本
			{ CardNo.Copper, (CardSets.Base, CardType.Treasure, 0, 0, false) },
			{ CardNo.Silver, (CardSets.Base, CardType.Treasure, 3, 0, false) },
			{ CardNo.Gold, (CardSets.Base, CardType.Treasure, 6, 0, false) },
			{ CardNo.Estate, (CardSets.Base, CardType.Victory, 2, 0, false) },
			{ CardNo.Duchy, (CardSets.Base, CardType.Victory, 5, 0, false) },
			{ CardNo.Province, (CardSets.Base, CardType.Victory, 8, 0, false) },
			{ CardNo.Curse, (CardSets.Base, CardType.Curse, 0, 0, false) },
			{ CardNo.Cellar, (CardSets.Base, CardType.Action, 2, 0, true) },
			{ CardNo.Chapel, (CardSets.Base, CardType.Action, 2, 0, true) },
			{ CardNo.Moat, (CardSets.Base, CardType.Action | CardType.Reaction, 2, 0, true) },
			{ CardNo.Chancellor, (CardSets.Base, CardType.Action, 3, 0, true) },
			{ CardNo.Village, (CardSets.Base, CardType.Action, 3, 0, true) },
			{ CardNo.Woodcutter, (CardSets.Base, CardType.Action, 3, 0, true) },
			{ CardNo.Workshop, (CardSets.Base, CardType.Action, 3, 0, true) },
			{ CardNo.Bureaucrat, (CardSets.Base, CardType.Action | CardType.Attack, 4, 0, true) },
			{ CardNo.Feast, (CardSets.Base, CardType.Action, 4, 0, true) },
			{ CardNo.Gardens, (CardSets.Base, CardType.Victory, 4, 0, true) },
			{ CardNo.Militia, (CardSets.Base, CardType.Action | CardType.Attack, 4, 0, true) },
			{ CardNo.Moneylender, (CardSets.Base, CardType.Action, 4, 0, true) },
			{ CardNo.Remodel, (CardSets.Base, CardType.Action, 4, 0, true) },
			{ CardNo.Smithy, (CardSets.Base, CardType.Action, 4, 0, true) },
			{ CardNo.Spy, (CardSets.Base, CardType.Action | CardType.Attack, 4, 0, true) },
			{ CardNo.Thief, (CardSets.Base, CardType.Action | CardType.Attack, 4, 0, true) },
			{ CardNo.ThroneRoom, (CardSets.Base, CardType.Action, 4, 0, true) },
			{ CardNo.CouncilRoom, (CardSets.Base, CardType.Action, 5, 0, true) },
			{ CardNo.Festival, (CardSets.Base, CardType.Action, 5, 0, true) },
			{ CardNo.Laboratory, (CardSets.Base, CardType.Action, 5, 0, true) },
			{ CardNo.Library, (CardSets.Base, CardType.Action, 5, 0, true) },
			{ CardNo.Market, (CardSets.Base, CardType.Action, 5, 0, true) },
			{ CardNo.Mine, (CardSets.Base, CardType.Action, 5, 0, true) },
			{ CardNo.Witch, (CardSets.Base, CardType.Action | CardType.Attack, 5, 0, true) },
			{ CardNo.Adventurer, (CardSets.Base, CardType.Action, 6, 0, true) },

			// 陰謀
			{ CardNo.Courtyard, (CardSets.Intrigue, CardType.Action, 2, 0, true) },
			{ CardNo.Pawn, (CardSets.Intrigue, CardType.Action, 2, 0, true) },
			{ CardNo.SecretChamber, (CardSets.Intrigue, CardType.Action | CardType.Reaction, 2, 0, true) },
			{ CardNo.GreatHall, (CardSets.Intrigue, CardType.Action | CardType.Victory, 3, 0, true) },
			{ CardNo.Masquerade, (CardSets.Intrigue, CardType.Action, 3, 0, true) },
			{ CardNo.ShantyTown, (CardSets.Intrigue, CardType.Action, 3, 0, true) },
			{ CardNo.Steward, (CardSets.Intrigue, CardType.Action, 3, 0, true) },
			{ CardNo.Swindler, (CardSets.Intrigue, CardType.Action | CardType.Attack, 3, 0, true) },
			{ CardNo.WishingWell, (CardSets.Intrigue, CardType.Action, 3, 0, true) },
			{ CardNo.Baron, (CardSets.Intrigue, CardType.Action, 4, 0, true) },
			{ CardNo.Bridge, (CardSets.Intrigue, CardType.Action, 4, 0, true) },
			{ CardNo.Conspirator, (CardSets.Intrigue, CardType.Action, 4, 0, true) },
			{ CardNo.Coppersmith, (CardSets.Intrigue, CardType.Action, 4, 0, true) },
			{ CardNo.Ironworks, (CardSets.Intrigue, CardType.Action, 4, 0, true) },
			{ CardNo.MiningVillage, (CardSets.Intrigue, CardType.Action, 4, 0, true) },
			{ CardNo.Scout, (CardSets.Intrigue, CardType.Action, 4, 0, true) },
			{ CardNo.Duke, (CardSets.Intrigue, CardType.Victory, 5, 0, true) },
			{ CardNo.Minion, (CardSets.Intrigue, CardType.Action | CardType.Attack, 5, 0, true) },
			{ CardNo.Saboteur, (CardSets.Intrigue, CardType.Action | CardType.Attack, 5, 0, true) },
			{ CardNo.Torturer, (CardSets.Intrigue, CardType.Action | CardType.Attack, 5, 0, true) },
			{ CardNo.TradingPost, (CardSets.Intrigue, CardType.Action, 5, 0, true) },
			{ CardNo.Tribute, (CardSets.Intrigue, CardType.Action, 5, 0, true) },
			{ CardNo.Upgrade, (CardSets.Intrigue, CardType.Action, 5, 0, true) },
			{ CardNo.Harem, (CardSets.Intrigue, CardType.Treasure | CardType.Victory, 6, 0, true) },
			{ CardNo.Nobles, (CardSets.Intrigue, CardType.Action | CardType.Victory, 6, 0, true) },

			// 海辺
			{ CardNo.Embargo, (CardSets.Seaside, CardType.Action, 2, 0, true) },
			{ CardNo.Haven, (CardSets.Seaside, CardType.Action | CardType.Duration, 2, 0, true) },
			{ CardNo.Lighthouse, (CardSets.Seaside, CardType.Action | CardType.Duration, 2, 0, true) },
			{ CardNo.NativeVillage, (CardSets.Seaside, CardType.Action, 2, 0, true) },
			{ CardNo.PearlDiver, (CardSets.Seaside, CardType.Action, 2, 0, true) },
			{ CardNo.Ambassador, (CardSets.Seaside, CardType.Action | CardType.Attack, 3, 0, true) },
			{ CardNo.FishingVillage, (CardSets.Seaside, CardType.Action | CardType.Duration, 3, 0, true) },
			{ CardNo.Lookout, (CardSets.Seaside, CardType.Action, 3, 0, true) },
			{ CardNo.Smugglers, (CardSets.Seaside, CardType.Action, 3, 0, true) },
			{ CardNo.Warehouse, (CardSets.Seaside, CardType.Action, 3, 0, true) },
			{ CardNo.Caravan, (CardSets.Seaside, CardType.Action | CardType.Duration, 4, 0, true) },
			{ CardNo.Cutpurse, (CardSets.Seaside, CardType.Action | CardType.Attack, 4, 0, true) },
			{ CardNo.Island, (CardSets.Seaside, CardType.Action | CardType.Victory, 4, 0, true) },
			{ CardNo.Navigator, (CardSets.Seaside, CardType.Action, 4, 0, true) },
			{ CardNo.PirateShip, (CardSets.Seaside, CardType.Action | CardType.Attack, 4, 0, true) },
			{ CardNo.Salvager, (CardSets.Seaside, CardType.Action, 4, 0, true) },
			{ CardNo.SeaHag, (CardSets.Seaside, CardType.Action | CardType.Attack, 4, 0, true) },
			{ CardNo.TreasureMap, (CardSets.Seaside, CardType.Action, 4, 0, true) },
			{ CardNo.Bazaar, (CardSets.Seaside, CardType.Action, 5, 0, true) },
			{ CardNo.Explorer, (CardSets.Seaside, CardType.Action, 5, 0, true) },
			{ CardNo.GhostShip, (CardSets.Seaside, CardType.Action | CardType.Attack, 5, 0, true) },
			{ CardNo.MerchantShip, (CardSets.Seaside, CardType.Action | CardType.Duration, 5, 0, true) },
			{ CardNo.Outpost, (CardSets.Seaside, CardType.Action | CardType.Duration, 5, 0, true) },
			{ CardNo.Tactician, (CardSets.Seaside, CardType.Action | CardType.Duration, 5, 0, true) },
			{ CardNo.Treasury, (CardSets.Seaside, CardType.Action, 5, 0, true) },
			{ CardNo.Wharf, (CardSets.Seaside, CardType.Action | CardType.Duration, 5, 0, true) },

			// 錬金術
			{ CardNo.Potion, (CardSets.Alchemy, CardType.Treasure, 4, 0, false) },
			{ CardNo.Transmute, (CardSets.Alchemy, CardType.Action, 0, 1, true) },
			{ CardNo.Vineyard, (CardSets.Alchemy, CardType.Victory, 0, 1, true) },
			{ CardNo.Herbalist, (CardSets.Alchemy, CardType.Action, 2, 0, true) },
			{ CardNo.Apothecary, (CardSets.Alchemy, CardType.Action, 2, 1, true) },
			{ CardNo.ScryingPool, (CardSets.Alchemy, CardType.Action | CardType.Attack, 2, 1, true) },
			{ CardNo.University, (CardSets.Alchemy, CardType.Action, 2, 1, true) },
			{ CardNo.Alchemist, (CardSets.Alchemy, CardType.Action, 3, 1, true) },
			{ CardNo.Familiar, (CardSets.Alchemy, CardType.Action | CardType.Attack, 3, 1, true) },
			{ CardNo.PhilosophersStone, (CardSets.Alchemy, CardType.Treasure, 3, 1, true) },
			{ CardNo.Golem, (CardSets.Alchemy, CardType.Action, 4, 1, true) },
			{ CardNo.Apprentice, (CardSets.Alchemy, CardType.Action, 5, 0, true) },
			{ CardNo.Possession, (CardSets.Alchemy, CardType.Action, 6, 1, true) },

			// 繁栄
			{ CardNo.Platinum, (CardSets.Prosperity, CardType.Treasure, 9, 0, false) },
			{ CardNo.Colony, (CardSets.Prosperity, CardType.Victory, 11, 0, false) },
			{ CardNo.Loan, (CardSets.Prosperity, CardType.Treasure, 3, 0, true) },
			{ CardNo.TradeRoute, (CardSets.Prosperity, CardType.Action, 3, 0, true) },
			{ CardNo.Watchtower, (CardSets.Prosperity, CardType.Action | CardType.Reaction, 3, 0, true) },
			{ CardNo.Bishop, (CardSets.Prosperity, CardType.Action, 4, 0, true) },
			{ CardNo.Monument, (CardSets.Prosperity, CardType.Action, 4, 0, true) },
			{ CardNo.Quarry, (CardSets.Prosperity, CardType.Treasure, 4, 0, true) },
			{ CardNo.Talisman, (CardSets.Prosperity, CardType.Treasure, 4, 0, true) },
			{ CardNo.WorkersVillage, (CardSets.Prosperity, CardType.Action, 4, 0, true) },
			{ CardNo.City, (CardSets.Prosperity, CardType.Action, 5, 0, true) },
			{ CardNo.Contraband, (CardSets.Prosperity, CardType.Treasure, 5, 0, true) },
			{ CardNo.CountingHouse, (CardSets.Prosperity, CardType.Action, 5, 0, true) },
			{ CardNo.Mint, (CardSets.Prosperity, CardType.Action, 5, 0, true) },
			{ CardNo.Mountebank, (CardSets.Prosperity, CardType.Action | CardType.Attack, 5, 0, true) },
			{ CardNo.Rabble, (CardSets.Prosperity, CardType.Action | CardType.Attack, 5, 0, true) },
			{ CardNo.RoyalSeal, (CardSets.Prosperity, CardType.Treasure, 5, 0, true) },
			{ CardNo.Vault, (CardSets.Prosperity, CardType.Action, 5, 0, true) },
			{ CardNo.Venture, (CardSets.Prosperity, CardType.Treasure, 5, 0, true) },
			{ CardNo.Goons, (CardSets.Prosperity, CardType.Action | CardType.Attack, 6, 0, true) },
			{ CardNo.GrandMarket, (CardSets.Prosperity, CardType.Action, 6, 0, true) },
			{ CardNo.Hoard, (CardSets.Prosperity, CardType.Treasure, 6, 0, true) },
			{ CardNo.Bank, (CardSets.Prosperity, CardType.Treasure, 7, 0, true) },
			{ CardNo.Expand, (CardSets.Prosperity, CardType.Action, 7, 0, true) },
			{ CardNo.Forge, (CardSets.Prosperity, CardType.Action, 7, 0, true) },
			{ CardNo.KingsCourt, (CardSets.Prosperity, CardType.Action, 7, 0, true) },
			{ CardNo.Peddler, (CardSets.Prosperity, CardType.Action, 8, 0, true) },

			// 収穫祭
			{ CardNo.Hamlet, (CardSets.Cornucopia, CardType.Action, 2, 0, true) },
			{ CardNo.FortuneTeller, (CardSets.Cornucopia, CardType.Action | CardType.Attack, 3, 0, true) },
			{ CardNo.Menagerie, (CardSets.Cornucopia, CardType.Action, 3, 0, true) },
			{ CardNo.FarmingVillage, (CardSets.Cornucopia, CardType.Action, 4, 0, true) },
			{ CardNo.HorseTraders, (CardSets.Cornucopia, CardType.Action | CardType.Reaction, 4, 0, true) },
			{ CardNo.Remake, (CardSets.Cornucopia, CardType.Action, 4, 0, true) },
			{ CardNo.Tournament, (CardSets.Cornucopia, CardType.Action, 4, 0, true) },
			{ CardNo.YoungWitch, (CardSets.Cornucopia, CardType.Action | CardType.Attack, 4, 0, true) },
			{ CardNo.Harvest, (CardSets.Cornucopia, CardType.Action, 5, 0, true) },
			{ CardNo.HornOfPlenty, (CardSets.Cornucopia, CardType.Treasure, 5, 0, true) },
			{ CardNo.HuntingParty, (CardSets.Cornucopia, CardType.Action, 5, 0, true) },
			{ CardNo.Jester, (CardSets.Cornucopia, CardType.Action | CardType.Attack, 5, 0, true) },
			{ CardNo.Fairgrounds, (CardSets.Cornucopia, CardType.Victory, 6, 0, true) },
			{ CardNo.BagOfGold, (CardSets.Cornucopia, CardType.NotSupply | CardType.Action | CardType.Prize, 0, 0, false) },
			{ CardNo.Diadem, (CardSets.Cornucopia, CardType.NotSupply | CardType.Treasure | CardType.Prize, 0, 0, false) },
			{ CardNo.Followers, (CardSets.Cornucopia, CardType.NotSupply | CardType.Action | CardType.Attack | CardType.Prize, 0, 0, false) },
			{ CardNo.Princess, (CardSets.Cornucopia, CardType.NotSupply | CardType.Action | CardType.Prize, 0, 0, false) },
			{ CardNo.TrustySteed, (CardSets.Cornucopia, CardType.NotSupply | CardType.Action | CardType.Prize, 0, 0, false) },

			// 異郷
			{ CardNo.Crossroads, (CardSets.Hinterlands, CardType.Action, 2, 0, true) },
			{ CardNo.Duchess, (CardSets.Hinterlands, CardType.Action, 2, 0, true) },
			{ CardNo.FoolsGold, (CardSets.Hinterlands, CardType.Treasure | CardType.Reaction, 2, 0, true) },
			{ CardNo.Develop, (CardSets.Hinterlands, CardType.Action, 3, 0, true) },
			{ CardNo.Oasis, (CardSets.Hinterlands, CardType.Action, 3, 0, true) },
			{ CardNo.Oracle, (CardSets.Hinterlands, CardType.Action | CardType.Attack, 3, 0, true) },
			{ CardNo.Scheme, (CardSets.Hinterlands, CardType.Action, 3, 0, true) },
			{ CardNo.Tunnel, (CardSets.Hinterlands, CardType.Victory | CardType.Reaction, 3, 0, true) },
			{ CardNo.JackOfAllTrades, (CardSets.Hinterlands, CardType.Action, 4, 0, true) },
			{ CardNo.NobleBrigand, (CardSets.Hinterlands, CardType.Action | CardType.Attack, 4, 0, true) },
			{ CardNo.NomadCamp, (CardSets.Hinterlands, CardType.Action, 4, 0, true) },
			{ CardNo.SilkRoad, (CardSets.Hinterlands, CardType.Victory, 4, 0, true) },
			{ CardNo.SpiceMerchant, (CardSets.Hinterlands, CardType.Action, 4, 0, true) },
			{ CardNo.Trader, (CardSets.Hinterlands, CardType.Action | CardType.Reaction, 4, 0, true) },
			{ CardNo.Cache, (CardSets.Hinterlands, CardType.Treasure, 5, 0, true) },
			{ CardNo.Cartographer, (CardSets.Hinterlands, CardType.Action, 5, 0, true) },
			{ CardNo.Embassy, (CardSets.Hinterlands, CardType.Action, 5, 0, true) },
			{ CardNo.Haggler, (CardSets.Hinterlands, CardType.Action, 5, 0, true) },
			{ CardNo.Highway, (CardSets.Hinterlands, CardType.Action, 5, 0, true) },
			{ CardNo.IllGottenGains, (CardSets.Hinterlands, CardType.Treasure, 5, 0, true) },
			{ CardNo.Inn, (CardSets.Hinterlands, CardType.Action, 5, 0, true) },
			{ CardNo.Mandarin, (CardSets.Hinterlands, CardType.Action, 5, 0, true) },
			{ CardNo.Margrave, (CardSets.Hinterlands, CardType.Action | CardType.Attack, 5, 0, true) },
			{ CardNo.Stables, (CardSets.Hinterlands, CardType.Action, 5, 0, true) },
			{ CardNo.BorderVillage, (CardSets.Hinterlands, CardType.Action, 6, 0, true) },
			{ CardNo.Farmland, (CardSets.Hinterlands, CardType.Victory, 6, 0, true) },

			// 暗黒時代
			{ CardNo.PoorHouse, (CardSets.DarkAges, CardType.Action, 1, 0, true) },
			{ CardNo.Beggar, (CardSets.DarkAges, CardType.Action | CardType.Reaction, 2, 0, true) },
			{ CardNo.Squire, (CardSets.DarkAges, CardType.Action, 2, 0, true) },
			{ CardNo.Vagrant, (CardSets.DarkAges, CardType.Action, 2, 0, true) },
			{ CardNo.Forager, (CardSets.DarkAges, CardType.Action, 3, 0, true) },
			{ CardNo.Hermit, (CardSets.DarkAges, CardType.Action, 3, 0, true) },
			{ CardNo.MarketSquare, (CardSets.DarkAges, CardType.Action | CardType.Reaction, 3, 0, true) },
			{ CardNo.Sage, (CardSets.DarkAges, CardType.Action, 3, 0, true) },
			{ CardNo.Storeroom, (CardSets.DarkAges, CardType.Action, 3, 0, true) },
			{ CardNo.Urchin, (CardSets.DarkAges, CardType.Action | CardType.Attack, 3, 0, true) },
			{ CardNo.Armory, (CardSets.DarkAges, CardType.Action, 4, 0, true) },
			{ CardNo.DeathCart, (CardSets.DarkAges, CardType.Action | CardType.Looter, 4, 0, true) },
			{ CardNo.Feodum, (CardSets.DarkAges, CardType.Victory, 4, 0, true) },
			{ CardNo.Fortress, (CardSets.DarkAges, CardType.Action, 4, 0, true) },
			{ CardNo.Ironmonger, (CardSets.DarkAges, CardType.Action, 4, 0, true) },
			{ CardNo.Marauder, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Looter, 4, 0, true) },
			{ CardNo.Procession, (CardSets.DarkAges, CardType.Action, 4, 0, true) },
			{ CardNo.Rats, (CardSets.DarkAges, CardType.Action, 4, 0, true) },
			{ CardNo.Scavenger, (CardSets.DarkAges, CardType.Action, 4, 0, true) },
			{ CardNo.WanderingMinstrel, (CardSets.DarkAges, CardType.Action, 4, 0, true) },
			{ CardNo.BandOfMisfits, (CardSets.DarkAges, CardType.Action, 5, 0, true) },
			{ CardNo.BanditCamp, (CardSets.DarkAges, CardType.Action, 5, 0, true) },
			{ CardNo.Catacombs, (CardSets.DarkAges, CardType.Action, 5, 0, true) },
			{ CardNo.Count, (CardSets.DarkAges, CardType.Action, 5, 0, true) },
			{ CardNo.Counterfeit, (CardSets.DarkAges, CardType.Treasure, 5, 0, true) },
			{ CardNo.Cultist, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Looter, 5, 0, true) },
			{ CardNo.Graverobber, (CardSets.DarkAges, CardType.Action, 5, 0, true) },
			{ CardNo.JunkDealer, (CardSets.DarkAges, CardType.Action, 5, 0, true) },
			{ CardNo.Knights, (CardSets.DarkAges, CardType.System | CardType.Action | CardType.Attack | CardType.Knight, 5, 0, true) },
			{ CardNo.Mystic, (CardSets.DarkAges, CardType.Action, 5, 0, true) },
			{ CardNo.Pillage, (CardSets.DarkAges, CardType.Action | CardType.Attack, 5, 0, true) },
			{ CardNo.Rebuild, (CardSets.DarkAges, CardType.Action, 5, 0, true) },
			{ CardNo.Rogue, (CardSets.DarkAges, CardType.Action | CardType.Attack, 5, 0, true) },
			{ CardNo.Altar, (CardSets.DarkAges, CardType.Action, 6, 0, true) },
			{ CardNo.HuntingGrounds, (CardSets.DarkAges, CardType.Action, 6, 0, true) },
			{ CardNo.DameAnna, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Knight, 5, 0, false) },
			{ CardNo.DameJosephine, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Victory | CardType.Knight, 5, 0, false) },
			{ CardNo.DameMolly, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Knight, 5, 0, false) },
			{ CardNo.DameNatalie, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Knight, 5, 0, false) },
			{ CardNo.DameSylvia, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Knight, 5, 0, false) },
			{ CardNo.SirBailey, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Knight, 5, 0, false) },
			{ CardNo.SirDestry, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Knight, 5, 0, false) },
			{ CardNo.SirMartin, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Knight, 4, 0, false) },
			{ CardNo.SirMichael, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Knight, 5, 0, false) },
			{ CardNo.SirVander, (CardSets.DarkAges, CardType.Action | CardType.Attack | CardType.Knight, 5, 0, false) },
			{ CardNo.AbandonedMine, (CardSets.DarkAges, CardType.Action | CardType.Ruins, 0, 0, false) },
			{ CardNo.RuinedLibrary, (CardSets.DarkAges, CardType.Action | CardType.Ruins, 0, 0, false) },
			{ CardNo.RuinedMarket, (CardSets.DarkAges, CardType.Action | CardType.Ruins, 0, 0, false) },
			{ CardNo.RuinedVillage, (CardSets.DarkAges, CardType.Action | CardType.Ruins, 0, 0, false) },
			{ CardNo.Survivors, (CardSets.DarkAges, CardType.Action | CardType.Ruins, 0, 0, false) },
			{ CardNo.Hovel, (CardSets.DarkAges, CardType.NotSupply | CardType.Reaction | CardType.Shelter, 1, 0, false) },
			{ CardNo.Necropolis, (CardSets.DarkAges, CardType.NotSupply | CardType.Action | CardType.Shelter, 1, 0, false) },
			{ CardNo.OvergrownEstate, (CardSets.DarkAges, CardType.NotSupply | CardType.Victory | CardType.Shelter, 1, 0, false) },
			{ CardNo.Spoils, (CardSets.DarkAges, CardType.NotSupply | CardType.Treasure, 0, 0, false) },
			{ CardNo.Madman, (CardSets.DarkAges, CardType.NotSupply | CardType.Action, 0, 0, false) },
			{ CardNo.Mercenary, (CardSets.DarkAges, CardType.NotSupply | CardType.Action | CardType.Attack, 0, 0, false) },

			// ファン: ファンカードのデータは元のソースに無かったため、表示を確かめるための仮のカードを1枚だけ置く。
			{ CardNo.FanPlaceholder, (CardSets.Fan, CardType.Action | CardType.Permanent, 0, 0, false) },
		};

		#endregion

		#region " プロパティ "

		/// <summary>
		/// Reads the set from the static table. Like every getter here it uses the dictionary
		/// indexer, so a CardNo with no row throws KeyNotFoundException; each CardNo member
		/// therefore needs a matching entry in _data. The table is built with a collection
		/// initializer, which calls Add, so listing one CardNo twice throws during type
		/// initialization and every static getter here then fails.
		/// </summary>
		public static CardSets get_Sets(CardNo no)
		{
			return _data[no].Sets;
		}

		/// <summary>
		/// Maps a set to its Japanese heading text. System, and any value without a case, hits
		/// default and gets an empty string, so a set added to CardSets shows a blank heading until
		/// a case is added here.
		/// </summary>
		public static string get_SetsName(CardSets sets)
		{
			switch (sets)
			{
				case CardSets.Base:
					return "基本";
				case CardSets.Intrigue:
					return "陰謀";
				case CardSets.Seaside:
					return "海辺";
				case CardSets.Alchemy:
					return "錬金術";
				case CardSets.Prosperity:
					return "繁栄";
				case CardSets.Cornucopia:
					return "収穫祭";
				case CardSets.Hinterlands:
					return "異郷";
				case CardSets.DarkAges:
					return "暗黒時代";
				case CardSets.Fan:
					return "ファン";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Returns the card's full flag combination, e.g. Moat gives Action | Reaction = 4 + 128 =
		/// 132.
		/// </summary>
		public static CardType get_Type(CardNo no)
		{
			return _data[no].Type;
		}

		public static bool get_IsType(CardNo no, CardType type)
		{
			// True when any bit of type is present, not all of them. For Moat (132), type Attack
			// gives 132 & 64 = 0 and false, while Action | Attack gives 132 & 68 = 4 and true.
			// Passing 0 as type always yields false.
			return (get_Type(no) & type) != 0;
		}

		/// <summary>
		/// Coin cost from the table, from 0 (Copper, prizes, Ruins) up to 11 (Colony).
		/// </summary>
		public static int get_Coin(CardNo no)
		{
			return _data[no].Coin;
		}

		/// <summary>
		/// Potion cost is 1 on some Alchemy rows such as Transmute and Possession and 0 everywhere
		/// else, including the Potion card's own row.
		/// </summary>
		public static int get_Potion(CardNo no)
		{
			return _data[no].Potion;
		}

		/// <summary>
		/// True only for CardSets.Fan; every other set, System included, gives false.
		/// </summary>
		public static bool get_IsFanExpantion(CardSets sets)
		{
			return sets == CardSets.Fan;
		}

		public static bool get_IsFanExpantion(CardNo no)
		{
			// Resolves the card's set through the table first, so it throws for a CardNo with no
			// row just as get_Sets does. FanPlaceholder gives true, Colony false.
			return get_IsFanExpantion(get_Sets(no));
		}

		/// <summary>
		/// ランダムに王国カードとして選べるか
		/// </summary>
		public static bool IsRandamKingdom(CardNo no)
		{
			// Returns the fifth tuple field unchanged. It is false for None, the basic treasures,
			// victory cards and Curse, Potion, Platinum, Colony and every non-supply, Ruins and
			// named knight card.
			return _data[no].IsRandamKingdom;
		}

		/// <summary>
		/// カード画像 (リソース Image/カード番号.png)。見出し (None) には無い。
		/// </summary>
		public static BitmapSource get_CardImage(CardNo no)
		{
			// None is checked first because it is a heading with no picture, so callers must
			// accept a null result for it.
			if (no == CardNo.None)
			{
				return null;
			}
			// Builds a pack URI into the application's Image resource folder from the enum
			// member's name, so CardNo.ThroneRoom maps to Image/ThroneRoom.png. Renaming an enum
			// member therefore also requires renaming its image resource. A new BitmapImage is
			// created on every call, and nothing is cached here.
			return new BitmapImage(new Uri("pack://application:,,,/Image/" + no.ToString() + ".png"));
		}

		#endregion

	}
}
