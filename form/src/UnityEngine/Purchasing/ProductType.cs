using UnityEngine;

using System;

namespace UnityEngine.Purchasing
{
	/// <summary>
	/// Enum type of purchasable item.
	/// Items that are Consumable can be bought multiple times, ie. crystals, eggs.
	/// Non-Consumable items such as the sword can only be purchased once, and only ever once, by the user.
	/// Subscription items can only be purchased once, and go away at the specified time.
	/// </summary>
	public enum ProductType
	{
			/// <summary>
			/// Values follow declaration order, Consumable being 0; reordering changes each
			/// member's integer value.
			/// </summary>
			Consumable,
			NonConsumable,
			Subscription
	}
}
