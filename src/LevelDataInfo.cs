/*
 * Serializable container for one level. It holds three numbered groups (01 to 03) of insert and
 * tangLi placements, plus id lists for danTong, icecream and tangLi. It also holds key points and
 * point records, per-point angle and height steps, and colour ranges. Every list is created empty,
 * so a new instance has no null lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LevelDataInfo
{
	[SerializeField]
	public List<InsertInIceCream> InsertedIn01 = new List<InsertInIceCream>();
	[SerializeField]
	public List<InsertInIceCream> InsertedIn02 = new List<InsertInIceCream>();
	[SerializeField]
	public List<InsertInIceCream> InsertedIn03 = new List<InsertInIceCream>();
	public int levelID;
	public string mainMapName;
	public string sceneLightRotate;
	[SerializeField]
	public List<string> allKeyPointList = new List<string>();
	[SerializeField]
	public List<PointInfo> allPointList = new List<PointInfo>();
	[SerializeField]
	public List<int> danTongList = new List<int>();
	[SerializeField]
	public List<int> icecreamList = new List<int>();
	[SerializeField]
	public List<int> tangLiList = new List<int>();
	[SerializeField]
	public List<TangLiInfo> tangLiInIceCreamInfo01 = new List<TangLiInfo>();
	[SerializeField]
	public List<TangLiInfo> tangLiInIceCreamInfo02 = new List<TangLiInfo>();
	[SerializeField]
	public List<TangLiInfo> tangLiInIceCreamInfo03 = new List<TangLiInfo>();
	public float anglePerPoint;
	public float heightPerPoint;
	[SerializeField]
	public List<IceCreamColorInfo> iceCreamColorInfoList = new List<IceCreamColorInfo>();
}
