/*
 * Describes one in-app product: its id, purchase type, unlock flags and reward amount.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;

[Serializable]
public class InAppKeys  {
	public string Id;
	public ProductType Type;
	public bool removeads;
	public bool unLockAll;
	public int  rewardAmount;
}
