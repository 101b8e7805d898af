// Stand-in for the Soomla store plug-in (billing). No store is reached: it answers unpaid. Every
// balance is 0, a purchase or a restore never completes and says so; only a test's own call to
// StoreInventory.SetBalanceForTest sets a balance.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	/// <summary>The game's store assets, handed to SoomlaStore.Initialize.</summary>
	public interface IStoreAssets
	{
	}

	public static class StoreEvents
	{
		public static event Action OnSoomlaStoreInitialized;

		internal static void Initialized() { if (OnSoomlaStoreInitialized != null) OnSoomlaStoreInitialized(); }
	}

	public static class SoomlaStore
	{
		public static void Initialize(IStoreAssets storeAssets)
		{
			Engine.Print("store: initialised with " + storeAssets.GetType().Name);
			StoreEvents.Initialized();
		}

		public static void RestoreTransactions() { Engine.Print("store: restore not completed (unpaid)"); }
	}

	public static class StoreInventory
	{
		static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

		public static int GetItemBalance(string itemId) { return balances.TryGetValue(itemId, out int n) ? n : 0; }

		public static void BuyItem(string itemId) { Engine.Print("store: purchase of " + itemId + " not completed (unpaid)"); }

		/// <summary>For tests only.</summary>
		public static void SetBalanceForTest(string itemId, int balance) { balances[itemId] = balance; }
	}
}
