/*
 * Runs one level of the ice cream game: it loads the level data, builds a finished example model,
 * then takes the player through choosing a DanTong, pressing and holding ice cream buttons to lay
 * rope points, and choosing a TangLi, after which it plays the win sequence. InitGame resets all
 * per-attempt state and starts the LoadLevel coroutine, and ShowDanTongGo(true) opens the first
 * step. From then on, control passes from step to step through DOTween OnComplete callbacks: a
 * DanTong pick shows the ice cream buttons, using up the last level point hides them and shows the
 * TangLi buttons, and a TangLi pick starts CreateTangLiPice. The ice cream steps share
 * currentCreateIndex, an index into currentLevelAllPointInfo, and tranRenderContent, the rope
 * segment that receives new points. They also fill currentCreateIceCreamColorInfo, which
 * CompareTwoIceCream checks against the example's counts in iceCreamShowColorInfo.
 */
using DG.Tweening;
using Facebook.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏场景控制器
/// </summary>
public class GameController : SingleMono<GameController>
{
	#region 场景模型
	/// <summary>
	/// 场景模型节点
	/// </summary>
	public Transform tranSceneModelContent;

	/// <summary>
	/// 冰淇淋制作的起始节点
	/// </summary>
	public Transform tranIcecreamEmitterContent;

	/// <summary>
	/// 可插入棒棒根目录
	/// </summary>
	public Transform tranTangLiContent;

	/// <summary>
	/// 所有冰淇淋为父集
	/// </summary>
	public Transform tranAllIceCreamContent;

	/// <summary>
	/// 关卡演示节点
	/// </summary>
	public Transform tranLevelShowContent;

	/// <summary>
	/// 箱框节点
	/// </summary>
	public Transform tranXiangKuang;

	/// <summary>
	/// 蛋筒01处理器
	/// </summary>
	public DanTongHandle danTongHandle01;

	/// <summary>
	/// 蛋筒02处理器
	/// </summary>
	public DanTongHandle danTongHandle02;

	/// <summary>
	/// 蛋筒03处理器
	/// </summary>
	public DanTongHandle danTongHandle03;

	/// <summary>
	/// 冰淇淋按钮01处理器
	/// </summary>
	public CreateIceCreamHandle createIceCreamHandle01;

	/// <summary>
	/// The second and third ice cream handlers are wired to the same press and release callbacks as
	/// the first; the index each one passes back (0, 1 or 2) picks both its iceCreamID and its slot
	/// in useMaterial and useRopeRender.
	/// </summary>
	public CreateIceCreamHandle createIceCreamHandle02;

	public CreateIceCreamHandle createIceCreamHandle03;

	/// <summary>
	/// 可插入棒处理器
	/// </summary>
	public TangLiHandle tangLiHandle01;

	/// <summary>
	/// SelectTangLiCallback maps callback index 1 to this handler's tangLiID and index 2 to
	/// tangLiHandle03's.
	/// </summary>
	public TangLiHandle tangLiHandle02;

	public TangLiHandle tangLiHandle03;

	/// <summary>
	/// 记录点prefab
	/// </summary>
	public GameObject pointGo;
    #endregion

	/// <summary>
	/// Assigned from outside this class; it must be set before InitGame runs, because InitGame
	/// calls SetLevel on it at once.
	/// </summary>
	[HideInInspector]
    public MainPage mainPage;

	private bool isCreatePoint;

	private bool isGameStart;

	/// <summary>
	/// 当前关卡所有的记录点
	/// </summary>
	[HideInInspector]
	public List<PointInfoInGame> currentLevelAllPointInfo = new List<PointInfoInGame>();

	/// <summary>
	/// 创建关键点的等待时间
	/// </summary>
	[HideInInspector]
	public float createKeyPointWaitTime = 0.008f;

	/// <summary>
	/// 存储每种棒棒对应的插入信息
	/// </summary>
	private Dictionary<int, List<TangLiInfo>> tangLiInIceCreamDic = new Dictionary<int, List<TangLiInfo>>();

	/// <summary>
	/// Maps a TangLi ID to the objects that fly in with that TangLi; LoadLevel fills it from
	/// InsertedIn01..03 in parallel with tangLiInIceCreamDic.
	/// </summary>
	private Dictionary<int, List<InsertInIceCream>> tangLiForInsertInGoDic = new Dictionary<int, List<InsertInIceCream>>();

	/// <summary>
	/// 记录关卡的颜色信息
	/// </summary>
	private Dictionary<int, int> iceCreamShowColorInfo = new Dictionary<int, int>();

	/// <summary>
	/// 记录新创建的冰淇淋颜色信息
	/// </summary>
	private Dictionary<int, int> currentCreateIceCreamColorInfo = new Dictionary<int, int>();

	/// <summary>
	/// 蛋筒最终的销毁坐标 
	/// </summary>
	private Vector3 danTongEndPosition = new Vector3(0f, -4.6f, 0);

	/// <summary>
	/// 棒棒模型旋转时，它的半径
	/// </summary>
	private float tangLiArea = 1.5f;

	/// <summary>
	/// 棒棒模型的缩放比例
	/// </summary>
	private float tangLiScale = 1f;

	[HideInInspector]
	public bool isShowNextLevelBtn;

    #region Unity回调
    /// <summary>
    /// Wires every handler callback once. DanTong and TangLi handlers report a click. Ice cream
    /// handlers report press and pointer-up, so a held button can keep calling
    /// LongPressCreateIcecream, which limits itself by lastCreateTime.
    /// </summary>
    void Start()
    {
        danTongHandle01.DanTongButtonClickCallback = SelectDanTongCallback;
        danTongHandle02.DanTongButtonClickCallback = SelectDanTongCallback;
        danTongHandle03.DanTongButtonClickCallback = SelectDanTongCallback;

        createIceCreamHandle01.ModelButtonPressCallback = CreateIceCreamCallback;
        createIceCreamHandle01.ModelButtonPointerUpCallback = CreateIceCreamUpCallback;

        createIceCreamHandle02.ModelButtonPressCallback = CreateIceCreamCallback;
        createIceCreamHandle02.ModelButtonPointerUpCallback = CreateIceCreamUpCallback;

        createIceCreamHandle03.ModelButtonPressCallback = CreateIceCreamCallback;
        createIceCreamHandle03.ModelButtonPointerUpCallback = CreateIceCreamUpCallback;


        tangLiHandle01.TangLiButtonClickCallback = SelectTangLiCallback;
        tangLiHandle02.TangLiButtonClickCallback = SelectTangLiCallback;
        tangLiHandle03.TangLiButtonClickCallback = SelectTangLiCallback;
    }

    void Update()
    {
        if (!isGameStart)
        {
            return;
        }

        if (!isCreatePoint)
        {
            return;
        }
    }
    #endregion

    /// <summary>
    /// 初始化游戏
    /// </summary>
    /// <param name="levelID">关卡ID</param>
    public void InitGame(int levelID, bool isGamePage)
    {
		//新手引导
		ShowNewTips(false, Vector3.zero);
		// Puts the emitter, the TangLi root and the ice cream root back at their start heights;
		// LoadLevel later lifts the emitter to y 20, and ShowCreateIceCreamBtn moves it between 13
		// and 20.
		tranIcecreamEmitterContent.localPosition = new Vector3(0f, 13f, 0f);
		tranTangLiContent.localPosition = new Vector3(0, 24f, 0f);
		tranAllIceCreamContent.localPosition = new Vector3(0f, 5f, 0f);

		// Kills any slide-in or ShakeXiangKuang tweens still running on these two transforms.
		// Because the kill does not complete them, their OnComplete callbacks never fire, which
		// ends the endless shake recursion before the level is rebuilt.
		DOTween.Kill(tranLevelShowContent);
		DOTween.Kill(tranXiangKuang);

		// On level 1 both objects are hidden and parked above their resting spots; LoadLevel
		// slides them down 3.6 units once the example is built.
		if (IsShowNewTips())
		{
			UT_Helper.SetActive(tranLevelShowContent.gameObject, false);
			tranLevelShowContent.localPosition = new Vector3(-5.6f, 7f, 5.6f);

			UT_Helper.SetActive(tranXiangKuang.gameObject, false);
			tranXiangKuang.localPosition = new Vector3(-5.76f, 3.18f, 7.97f);
		}
		//新手引导

		currentCreateIndex = 0;
        currentSelectDantongID = 0;
        currentSelectIceCreamID = 0;
        currentSelectTangLiID = 0;

        tangLiInIceCreamDic.Clear();
        tangLiForInsertInGoDic.Clear();

        iceCreamShowColorInfo.Clear();
        currentCreateIceCreamColorInfo.Clear();

        currentIcecreamLength = 0;
        isSameIcecream = false;
        lastCreateTime = 0;
        isShowNextLevelBtn = false;

        // DestroyImmediate is needed here because Destroy is deferred to the end of the frame, so
        // childCount would never drop and the loop would not end.
        while (tranTangLiContent.childCount>0)
        {
            DestroyImmediate(tranTangLiContent.GetChild(0).gameObject);
        }

        // Children tagged SphereItem are TangLi pieces taken from PrefabController. They are moved
        // under tranTangLiContent before being passed to removePrefab, and that reparenting alone
        // is what lowers childCount here; every other child is destroyed outright.
        while (tranAllIceCreamContent.childCount>0)
        {
            if (tranAllIceCreamContent.GetChild(0).tag == "SphereItem")
            {
                Transform tranChild = tranAllIceCreamContent.GetChild(0);
                tranChild.SetParent(tranTangLiContent);
                PrefabController.GetInstance().removePrefab(tranChild);
            }
            else
            {
                DestroyImmediate(tranAllIceCreamContent.GetChild(0).gameObject);
            }
        }

        // The small-level indicator starts at step 1; later calls set 2 when a DanTong is picked,
        // 3 when the TangLi buttons appear and 4 when a TangLi is picked.
        mainPage.SetLevel(levelID);
        mainPage.SetCurrentSmallLevle(1);

        // The rest of the setup runs as a coroutine because the example model is built one color
        // segment per frame.
        StartCoroutine(LoadLevel(levelID, isGamePage));
    }

	/// <summary>
	/// Kept after loading so later steps can check the player's choices against it. Entry 0 of
	/// danTongList and tangLiList is the pick that CompareTwoIceCream scores as correct, and entry
	/// 0 of iceCreamColorInfoList is the color the hints point to.
	/// </summary>
	LevelDataInfo saveLevel;
    IEnumerator LoadLevel(int levelID, bool isGamePage)
    {
		// The resource path is LEVEL_PART_PATH plus the ID, so level 3 reads "LevelData/Level3".
		// If that returns null, the coroutine stops after logging, and no handles, buttons or
		// example model are set up for this level.
		saveLevel = UT_Helper.GetData(LEVEL_PART_PATH + levelID);
		if (saveLevel == null)
		{
			Debug.Log("关卡数据加载失败");
			yield break;
		}

		// The order of this list is the order in which points are laid during play:
		// currentCreateIndex, color startID/endID ranges and point object names all index into it.
		currentLevelAllPointInfo.Clear();
        for (int i = 0; i < saveLevel.allPointList.Count; i++)
        {
            PointInfoInGame tempPointInfo = new PointInfoInGame();
            tempPointInfo.targetPos = UT_Helper.ParseStringToVector3(saveLevel.allPointList[i].position);
            tempPointInfo.rotate = UT_Helper.ParseStringToVector3(saveLevel.allPointList[i].rotation);
            tempPointInfo.materialColorID = saveLevel.allPointList[i].materialColorID;

            currentLevelAllPointInfo.Add(tempPointInfo);
        }

		isGameStart = true;

		//初始化所有的蛋筒
		List<int> randomHandlIndexs = new List<int> { 0, 1, 2 };
		// One swap of slot 0 with a random slot (0 to 2). For example, a roll of 2 turns [0,1,2]
		// into [2,1,0], so danTongHandle01 gets danTongList[2]. A single swap reaches only
		// [0,1,2], [1,0,2] and [2,1,0], and each later swap starts from the order left by the one
		// before.
		int handleRandom = UnityEngine.Random.Range(0, 3);
		int handleTemp = randomHandlIndexs[0];
		randomHandlIndexs[0] = randomHandlIndexs[handleRandom];
		randomHandlIndexs[handleRandom] = handleTemp;

		// Each handle gets its data and its slot index, then is set to y 3 and hidden;
		// ShowDanTongGo later activates it and raises it to 0.3.
		danTongHandle01.CreateDanTongModel(saveLevel.danTongList[randomHandlIndexs[0]], 0);
		danTongHandle01.transform.localPosition = new Vector3(danTongHandle01.transform.localPosition.x, 3f, danTongHandle01.transform.localPosition.z);
		UT_Helper.SetActive(danTongHandle01.gameObject,false);
		danTongHandle02.CreateDanTongModel(saveLevel.danTongList[randomHandlIndexs[1]], 1);
		danTongHandle02.transform.localPosition = new Vector3(danTongHandle02.transform.localPosition.x, 3f, danTongHandle02.transform.localPosition.z);
		UT_Helper.SetActive(danTongHandle02.gameObject, false);
		danTongHandle03.CreateDanTongModel(saveLevel.danTongList[randomHandlIndexs[2]], 2);
		danTongHandle03.transform.localPosition = new Vector3(danTongHandle03.transform.localPosition.x, 3f, danTongHandle03.transform.localPosition.z);
		UT_Helper.SetActive(danTongHandle03.gameObject, false);

		//创建冰淇淋制作
		useMaterial = new Material[3];
		useRopeRender = new GameObject[3];

		// Second shuffle, applied to the order left by the DanTong shuffle, so the ice cream
		// buttons are not laid out in the same order as the DanTongs.
		handleRandom = UnityEngine.Random.Range(0, 3);
		handleTemp = randomHandlIndexs[0];
		randomHandlIndexs[0] = randomHandlIndexs[handleRandom];
		randomHandlIndexs[handleRandom] = handleTemp;

		// ColorTemplate.Tem(id) supplies the resource names: the material comes from
		// Resources/Materials and the rope prefab from Resources/Prefab/Common.
		useMaterial[0] = Resources.Load<Material>("Materials/" + ColorTemplate.Tem(saveLevel.icecreamList[randomHandlIndexs[0]]).resources);
		useRopeRender[0] = Resources.Load<GameObject>("Prefab/Common/" + ColorTemplate.Tem(saveLevel.icecreamList[randomHandlIndexs[0]]).renderResources);
		createIceCreamHandle01.CreateIceCreamButton(saveLevel.icecreamList[randomHandlIndexs[0]], 0);

		useMaterial[1] = Resources.Load<Material>("Materials/" + ColorTemplate.Tem(saveLevel.icecreamList[randomHandlIndexs[1]]).resources);
		useRopeRender[1] = Resources.Load<GameObject>("Prefab/Common/" + ColorTemplate.Tem(saveLevel.icecreamList[randomHandlIndexs[1]]).renderResources);
		createIceCreamHandle02.CreateIceCreamButton(saveLevel.icecreamList[randomHandlIndexs[1]], 1);

		useMaterial[2] = Resources.Load<Material>("Materials/" + ColorTemplate.Tem(saveLevel.icecreamList[randomHandlIndexs[2]]).resources);
		useRopeRender[2] = Resources.Load<GameObject>("Prefab/Common/" + ColorTemplate.Tem(saveLevel.icecreamList[randomHandlIndexs[2]]).renderResources);
		createIceCreamHandle03.CreateIceCreamButton(saveLevel.icecreamList[randomHandlIndexs[2]], 2);

		// The buttons stay hidden until a DanTong finishes moving into place and
		// ShowCreateIceCreamBtn(true) runs.
		UT_Helper.SetActive(createIceCreamHandle01.gameObject, false);
		UT_Helper.SetActive(createIceCreamHandle02.gameObject, false);
		UT_Helper.SetActive(createIceCreamHandle03.gameObject, false);


		//棒棒添加
		tangLiInIceCreamDic.Add(saveLevel.tangLiList[0], saveLevel.tangLiInIceCreamInfo01);
		if (!tangLiInIceCreamDic.ContainsKey(saveLevel.tangLiList[1]))
		{
			tangLiInIceCreamDic.Add(saveLevel.tangLiList[1], saveLevel.tangLiInIceCreamInfo02);
		}

		if (!tangLiInIceCreamDic.ContainsKey(saveLevel.tangLiList[2]))
		{
			tangLiInIceCreamDic.Add(saveLevel.tangLiList[2], saveLevel.tangLiInIceCreamInfo03);
		}

		// Filled the same way, so both maps always hold the same set of keys.
		tangLiForInsertInGoDic.Add(saveLevel.tangLiList[0], saveLevel.InsertedIn01);
		if (!tangLiForInsertInGoDic.ContainsKey(saveLevel.tangLiList[1]))
		{
			tangLiForInsertInGoDic.Add(saveLevel.tangLiList[1], saveLevel.InsertedIn02);
		}

		if (!tangLiForInsertInGoDic.ContainsKey(saveLevel.tangLiList[2]))
		{
			tangLiForInsertInGoDic.Add(saveLevel.tangLiList[2], saveLevel.InsertedIn03);
		}

		// Third shuffle, applied to the order left by the ice cream shuffle, for the TangLi
		// handles.
		handleRandom = UnityEngine.Random.Range(0, 3);
		handleTemp = randomHandlIndexs[0];
		randomHandlIndexs[0] = randomHandlIndexs[handleRandom];
		randomHandlIndexs[handleRandom] = handleTemp;

		tangLiHandle01.CreateTangLiModel(saveLevel.tangLiList[randomHandlIndexs[0]], 0);
		tangLiHandle02.CreateTangLiModel(saveLevel.tangLiList[randomHandlIndexs[1]], 1);
		tangLiHandle03.CreateTangLiModel(saveLevel.tangLiList[randomHandlIndexs[2]], 2);

		UT_Helper.SetActive(tangLiHandle01.gameObject, false);
		UT_Helper.SetActive(tangLiHandle02.gameObject, false);
		UT_Helper.SetActive(tangLiHandle03.gameObject, false);

		// The emitter waits at y 20 until the ice cream buttons are shown.
		tranIcecreamEmitterContent.localPosition = new Vector3(tranIcecreamEmitterContent.localPosition.x, 20f, tranIcecreamEmitterContent.localPosition.z);

		// Removes the previous example model, with the same pooled-or-destroyed split used for
		// tranAllIceCreamContent.
		while (tranLevelShowContent.childCount>0)
		{
			if (tranLevelShowContent.GetChild(0).tag == "SphereItem")
			{
				Transform tranChild = tranLevelShowContent.GetChild(0);
				tranChild.SetParent(tranTangLiContent);
				PrefabController.GetInstance().removePrefab(tranChild);
			}
			else
			{
				DestroyImmediate(tranLevelShowContent.GetChild(0).gameObject);
			}
		}

		// The example uses danTongList[0] and sits at danTongEndPosition, the same local position
		// SelectDanTongCallback moves the chosen DanTong to, so the example and the player's build
		// line up within their own parents.
		GameObject danTongShowGo = ResourcesManage.LoadPrefab("Ting/Prefabs/danjuan/" + TubeTemplate.Tem(saveLevel.danTongList[0]).resources, tranLevelShowContent, danTongEndPosition, Vector3.zero, Vector3.one);
		// Setting layer on a GameObject does not change its children, so every descendant is set
		// to layer 8 one by one.
		Transform[] danTongGoChildren = danTongShowGo.GetComponentsInChildren<Transform>();
		for (int i = 0; i < danTongGoChildren.Length; i++)
		{
			danTongGoChildren[i].gameObject.layer = 8;
		}

		// Maps each color ID to its required point count, endID - startID + 1; for example,
		// startID 0 and endID 11 give 12. Each color ID must appear only once in the list, because
		// Add throws on a repeated key.
		iceCreamShowColorInfo.Clear();
		GameObject objShowIceCreamRope = null;
		Material lastUseMaterial = null;
		float lastUserRadius = 0f;
		// Each color range becomes its own RopeRenderer object, given that color's radius and
		// material, with one pointGo child per point in the range.
		for (int i = 0; i < saveLevel.iceCreamColorInfoList.Count; i++)
		{
			iceCreamShowColorInfo.Add(saveLevel.iceCreamColorInfoList[i].materialColorID, saveLevel.iceCreamColorInfoList[i].endID - saveLevel.iceCreamColorInfoList[i].startID + 1);

			GameObject ropeRenderTemp = Resources.Load<GameObject>("Prefab/Common/" + ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).renderResources);
			objShowIceCreamRope = GameObject.Instantiate(ropeRenderTemp);
			objShowIceCreamRope.transform.SetParent(tranLevelShowContent, false);
			objShowIceCreamRope.transform.localPosition = Vector3.zero;
			objShowIceCreamRope.layer = 8;
			lastUserRadius = ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).renderRadius;
			objShowIceCreamRope.GetComponent<RopeRenderer>().Radius = lastUserRadius;
			lastUseMaterial = Resources.Load<Material>("Materials/" + ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).resources);
			objShowIceCreamRope.GetComponent<RopeRenderer>().Material = lastUseMaterial;

			// The range is inclusive on both ends and indexes currentLevelAllPointInfo; each point
			// is named by its index, the same naming CreateKeyPoint uses.
			for (int y = saveLevel.iceCreamColorInfoList[i].startID; y <= saveLevel.iceCreamColorInfoList[i].endID; y++)
			{
				GameObject objPoint = GameObject.Instantiate(pointGo);
				objPoint.transform.SetParent(objShowIceCreamRope.transform, false);
				objPoint.layer = 8;
				objPoint.transform.localPosition = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[y].targetPos;
				objPoint.transform.localEulerAngles = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[y].rotate;
				objPoint.name = y.ToString();
			}

			// Yields one frame per color segment, which spreads the building of the example across
			// frames.
			yield return null;
		}

		// Adds the closing piece. It copies edge and strand settings from the last color segment
		// and uses that segment's radius and material, so at least one color entry is needed for
		// objShowIceCreamRope to be set.
		GameObject shouWei = Resources.Load<GameObject>("Prefab/Common/RopeRenderShouWei");
		GameObject objRope = GameObject.Instantiate(shouWei);
		objRope.transform.SetParent(tranLevelShowContent, false);
		objRope.layer = 8;
		objRope.transform.localPosition = new Vector3(0.1f, 0.1f, 0.1f);
		RopeRenderer shouWeiRope = objRope.GetComponent<RopeRenderer>();
		RopeRenderer lastRope = objShowIceCreamRope.GetComponent<RopeRenderer>();
		shouWeiRope.EdgeCount = lastRope.EdgeCount;
		shouWeiRope.EdgeDetail = lastRope.EdgeDetail;
		shouWeiRope.EdgeIndent = lastRope.EdgeIndent;
		shouWeiRope.StrandCount = lastRope.StrandCount;
		shouWeiRope.StrandOffset = lastRope.StrandOffset;
		shouWeiRope.StrandTwist = lastRope.StrandTwist;
		shouWeiRope.Radius = lastUserRadius;
		shouWeiRope.Material = lastUseMaterial;
		objShowIceCreamRope = objRope;

		// The tip is four points that rise 0.2 units each from the last level point, with x moved
		// to 0.07 and 0.23 and Y rotation stepping 5, 45, 90, 135. For a last point at (0, 2, 0)
		// they are (0,2,0), (0,2.2,0), (0.07,2.4,0) and (0.23,2.6,0); LongPressCreateIcecream
		// builds the same tip for the player.
		Vector3 point01 = currentLevelAllPointInfo[currentLevelAllPointInfo.Count - 1].targetPos;
		Vector3 point02 = new Vector3(point01.x, point01.y + 0.2f, point01.z);
		Vector3 point03 = new Vector3(0.07f, point01.y + 0.4f, point01.z);
		Vector3 point04 = new Vector3(0.23f, point01.y + 0.6f, point01.z);

		CreateKeyPointByPoint(objShowIceCreamRope.transform, point01, new Vector3(0f, 5f, 0f));
		CreateKeyPointByPoint(objShowIceCreamRope.transform, point02, new Vector3(0f, 45f, 0f));
		CreateKeyPointByPoint(objShowIceCreamRope.transform, point03, new Vector3(0f, 90f, 0f));
		CreateKeyPointByPoint(objShowIceCreamRope.transform, point04, new Vector3(0f, 135f, 0f));


		// The example shows the pieces from tangLiInIceCreamInfo01, the list paired with
		// tangLiList[0]. They are tagged SphereItem so the clearing loops hand them back to
		// PrefabController instead of destroying them.
		for (int i = 0; i < saveLevel.tangLiInIceCreamInfo01.Count; i++)
		{
			Transform tranTangLi = PrefabController.GetInstance().GetPrefab("Ting/Prefabs/tangli/"+saveLevel.tangLiInIceCreamInfo01[i].tangLiName, false);
			tranTangLi.SetParent(tranLevelShowContent);
			tranTangLi.localPosition = UT_Helper.ParseStringToVector3(saveLevel.tangLiInIceCreamInfo01[i].position);
			tranTangLi.localRotation =  Quaternion.Euler(UT_Helper.ParseStringToVector3(saveLevel.tangLiInIceCreamInfo01[i].rotation));
			tranTangLi.localScale = tangLiScale * UT_Helper.ParseStringToVector3(saveLevel.tangLiInIceCreamInfo01[i].scale);
			tranTangLi.tag = "SphereItem";
			tranTangLi.gameObject.layer = 8;
		}

		// In the example, inserted objects sit directly at endPosition; during play
		// CreateTangLiPice flies them there from startPosition.
		for (int i = 0; i < saveLevel.InsertedIn01.Count; i++)
		{
			GameObject objInsert = ResourcesManage.LoadPrefab("Ting/Prefabs/wujian/" + saveLevel.InsertedIn01[i].insertName, tranLevelShowContent, UT_Helper.ParseStringToVector3(saveLevel.InsertedIn01[i].endPosition), UT_Helper.ParseStringToVector3(saveLevel.InsertedIn01[i].rotation), UT_Helper.ParseStringToVector3(saveLevel.InsertedIn01[i].scale));
			objInsert.layer = 8;
		}

		// On level 1 the frame and the example slide down 3.6 units in 0.5 seconds (3.18 to -0.42
		// and 7 to 3.4); ShakeXiangKuang bounces them from these resting heights.
		if (IsShowNewTips())
		{
			UT_Helper.SetActive(tranXiangKuang.gameObject, true);
			tranXiangKuang.DOLocalMove(new Vector3(-5.76f, -0.42f, 7.97f), 0.5f).SetEase(Ease.Linear);

			UT_Helper.SetActive(tranLevelShowContent.gameObject, true);
			tranLevelShowContent.DOLocalMove(new Vector3(-5.6f, 3.4f, 5.6f), 0.5f).SetEase(Ease.Linear);
		}

		// Only callers passing true get the head content panel shown; both restart handlers pass
		// true.
		if (isGamePage)
		{
			mainPage.ShowHeadContentPanel(true);
		}
	}

	#region 新手引导最后显示的箱框动画
	/// <summary>
	/// Loops forever: after a 1.5 second delay the frame rises to y 0.5 in 0.15 seconds, drops back
	/// to -0.42 in 0.2 seconds, then calls itself again. The example model makes the same 0.92-unit
	/// hop (3.4 to 4.32 and back) on the same timing. Only DOTween.Kill on these transforms, as in
	/// InitGame, breaks the chain.
	/// </summary>
	private void ShakeXiangKuang()
	{
		tranXiangKuang.DOLocalMoveY(0.5f, 0.15f).SetEase(Ease.Linear).SetDelay(1.5f).OnComplete(() => {

			tranXiangKuang.DOLocalMoveY(-0.42f, 0.2f).SetEase(Ease.Linear).OnComplete(() => {

				ShakeXiangKuang();
			});
		});

		tranLevelShowContent.DOLocalMoveY(4.32f, 0.15f).SetEase(Ease.Linear).SetDelay(1.5f).OnComplete(() => {
			tranLevelShowContent.DOLocalMoveY(3.4f, 0.2f).SetEase(Ease.Linear);
		});
	}
	#endregion

	/// <summary>
	/// Depends on the global ClientApp.CurrentLevelID, not on the levelID passed to InitGame.
	/// </summary>
	private bool IsShowNewTips()
	{
		if (ClientApp.CurrentLevelID == 1)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Converts the world point to screen space with SceneCamera, then into UIContainer's local
	/// space with MainCamera. A hint is created only when none exists, so a later show call leaves
	/// the old hint where it was; hiding destroys it and clears the reference.
	/// </summary>
	private void ShowNewTips(bool isShow, Vector3 position)
	{
		if (isShow)
		{
			Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(SceneConstant.SceneCamera, position);
			Vector2 localPos = Vector2.zero;
			RectTransformUtility.ScreenPointToLocalPointInRectangle(SceneConstant.UIContainer.GetComponent<RectTransform>(), screenPos,
			SceneConstant.MainCamera, out localPos);

			if (newTipsGo == null)
			{
				newTipsGo = ResourcesManage.LoadPrefab("Prefab/UI/NewTips", SceneConstant.UIContainer.transform, new Vector3(localPos.x, localPos.y, 0f), Vector3.zero, Vector3.one);
			}
		}
		else
		{
			if (newTipsGo != null)
			{
				Destroy(newTipsGo);
				newTipsGo = null;
			}
		}
	}

	/// <summary>
	/// The single hint instance. The ice cream press and release callbacks only toggle it active
	/// and inactive, so it stays until ShowNewTips(false) destroys it.
	/// </summary>
	private GameObject newTipsGo;
	/// <summary>
	/// Arrow shown over the frame on level 1; ShowDanTongGo(true) creates it and
	/// SelectTangLiCallback destroys it.
	/// </summary>
	[HideInInspector]
	public GameObject newTipsJianTouGo;

	#region 蛋筒操作
	/// <summary>
	/// 显示蛋筒
	/// </summary>
	/// <param name="isShow"></param>
	public void ShowDanTongGo(bool isShow)
    {
        if (isShow)
        {
			//新手引导
			if (IsShowNewTips())
			{
				// The arrow goes 4.2 world units above the frame and is mapped into UI space the
				// same way ShowNewTips maps its hint.
				Vector3 newTipsJianTouPos = new Vector3(tranXiangKuang.position.x, tranXiangKuang.position.y + 4.2f, tranXiangKuang.position.z);
				Vector2 jianTouScreenPos = RectTransformUtility.WorldToScreenPoint(SceneConstant.SceneCamera, newTipsJianTouPos);
				Vector2 jianTouLocalPos = Vector2.zero;
				RectTransformUtility.ScreenPointToLocalPointInRectangle(SceneConstant.UIContainer.GetComponent<RectTransform>(), jianTouScreenPos,
				SceneConstant.MainCamera, out jianTouLocalPos);

				newTipsJianTouGo = ResourcesManage.LoadPrefab("Prefab/UI/NewTipsXiangKuang", SceneConstant.UIContainer.transform, new Vector3(jianTouLocalPos.x, jianTouLocalPos.y, 0f), Vector3.zero, Vector3.one);

				// Starts the endless frame bounce; InitGame's kills are what stop it.
				ShakeXiangKuang();
			}
			//新手引导

			if (danTongHandle01.danTongID == danTongHandle02.danTongID && danTongHandle01.danTongID == danTongHandle03.danTongID)
			{
				UT_Helper.SetActive(danTongHandle01.gameObject, false);
				UT_Helper.SetActive(danTongHandle02.gameObject, true);
				UT_Helper.SetActive(danTongHandle03.gameObject, false);
			}
			else
			{
				UT_Helper.SetActive(danTongHandle01.gameObject, true);
				UT_Helper.SetActive(danTongHandle02.gameObject, true);
				UT_Helper.SetActive(danTongHandle03.gameObject, true);
			}

			// Each handle rises to y 0.3 after a 0.3 second delay. On level 1, once it arrives, a
			// hint appears 1.2 units above whichever handle holds danTongList[0].
			danTongHandle01.transform.DOLocalMoveY(0.3f, 0.5f).SetDelay(0.3f).OnComplete(() => {
				if (IsShowNewTips() && saveLevel.danTongList[0] == danTongHandle01.danTongID)
				{
					ShowNewTips(true, new Vector3(danTongHandle01.transform.position.x, danTongHandle01.transform.position.y + 1.2f, danTongHandle01.transform.position.z));
				}
			});
			danTongHandle02.transform.DOLocalMoveY(0.3f, 0.5f).SetDelay(0.3f).OnComplete(() => {
				if (IsShowNewTips() && saveLevel.danTongList[0] == danTongHandle02.danTongID)
				{
					ShowNewTips(true, new Vector3(danTongHandle02.transform.position.x, danTongHandle02.transform.position.y + 1.2f, danTongHandle02.transform.position.z));
				}
			});
			danTongHandle03.transform.DOLocalMoveY(0.3f, 0.5f).SetDelay(0.3f).OnComplete(() => {
				if (IsShowNewTips() && saveLevel.danTongList[0] == danTongHandle03.danTongID)
				{
					ShowNewTips(true, new Vector3(danTongHandle03.transform.position.x, danTongHandle03.transform.position.y + 1.2f, danTongHandle03.transform.position.z));
				}
			});

		}
		else
        {
			// Hiding drops each handle to y -10, then deactivates it when the tween ends.
			danTongHandle01.transform.DOLocalMoveY(-10f, 0.5f).OnComplete(() => {
				UT_Helper.SetActive(danTongHandle01.gameObject, false);
			});
			danTongHandle02.transform.DOLocalMoveY(-10f, 0.5f).OnComplete(() => {
				UT_Helper.SetActive(danTongHandle02.gameObject, false);
			});
			danTongHandle03.transform.DOLocalMoveY(-10f, 0.5f).OnComplete(() => {
				UT_Helper.SetActive(danTongHandle03.gameObject, false);
			});
		}
    }

    /// <summary>
    /// 选择蛋筒回调
    /// </summary>
    /// <param name="index"></param>
    private void SelectDanTongCallback(int index)
    {
        // Only the first pick per attempt counts; the ID goes back to 0 only in InitGame.
        if (currentSelectDantongID != 0)
        {
            return;
        }

        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // Killing with complete set to true snaps any rising handle to its end and fires its
        // OnComplete, which on level 1 can create a hint; the ShowNewTips(false) call at the end
        // of this method removes it.
        DOTween.Kill(danTongHandle01.transform, true);
        DOTween.Kill(danTongHandle02.transform, true);
        DOTween.Kill(danTongHandle03.transform, true);
        mainPage.SetCurrentSmallLevle(2);

        switch (index)
        {
            case 0:
                // The chosen DanTong model is moved under the ice cream root, keeping its world
                // position, so it does not fall with its handle. It scales to 1 in 0.1 seconds and
                // slides to danTongEndPosition in 0.5 seconds, and only then do the ice cream
                // buttons appear.
                danTongHandle01.danTongGo.transform.SetParent(tranAllIceCreamContent, true);
                danTongHandle01.danTongGo.transform.DOScale(1,0.1f).OnComplete(() => {
                    danTongHandle01.danTongGo.transform.DOLocalMove(danTongEndPosition, 0.5f).OnComplete(()=> {
                    ShowCreateIceCreamBtn(true);
                    });
                });
                currentSelectDantongID = danTongHandle01.danTongID;
                break;
            case 1:
                danTongHandle02.danTongGo.transform.SetParent(tranAllIceCreamContent, true);
                danTongHandle02.danTongGo.transform.DOScale(1, 0.1f).OnComplete(() => {
                    danTongHandle02.danTongGo.transform.DOLocalMove(danTongEndPosition, 0.5f).OnComplete(() => {
                    ShowCreateIceCreamBtn(true);
                    });
                    
                });
				currentSelectDantongID = danTongHandle02.danTongID;
				break;
            case 2:
                danTongHandle03.danTongGo.transform.SetParent(tranAllIceCreamContent, true);
                danTongHandle03.danTongGo.transform.DOScale(1, 0.1f).OnComplete(() => {
                    danTongHandle03.danTongGo.transform.DOLocalMove(danTongEndPosition, 0.5f).OnComplete(() => {
                    ShowCreateIceCreamBtn(true);
                    });
                });
				currentSelectDantongID = danTongHandle03.danTongID;
				break;
        }

        // All handles drop away, but unlike ShowDanTongGo(false) they are not deactivated.
        danTongHandle01.transform.DOLocalMoveY(-10f, 0.5f);
        danTongHandle02.transform.DOLocalMoveY(-10f, 0.5f);
        danTongHandle03.transform.DOLocalMoveY(-10f, 0.5f);

		ShowNewTips(false, Vector3.zero);
	}
    #endregion

    #region 冰淇淋操作
    /// <summary>
    /// 显示制作冰淇淋按钮
    /// </summary>
    /// <param name="isShow"></param>
    private void ShowCreateIceCreamBtn(bool isShow)
    {
        if (isShow)
        {
            // The buttons are snapped to y -10 first, so each show animates them up from below.
            createIceCreamHandle01.transform.localPosition = new Vector3(createIceCreamHandle01.transform.localPosition.x, -10, createIceCreamHandle01.transform.localPosition.z);
            createIceCreamHandle02.transform.localPosition = new Vector3(createIceCreamHandle02.transform.localPosition.x, -10, createIceCreamHandle02.transform.localPosition.z);
            createIceCreamHandle03.transform.localPosition = new Vector3(createIceCreamHandle03.transform.localPosition.x, -10, createIceCreamHandle03.transform.localPosition.z);

            // Same rule as for the DanTongs: if all three share one ice cream ID, only the middle
            // button is shown.
            if (createIceCreamHandle01.iceCreamID == createIceCreamHandle02.iceCreamID && createIceCreamHandle01.iceCreamID == createIceCreamHandle03.iceCreamID)
            {
                UT_Helper.SetActive(createIceCreamHandle01.gameObject, false);
                UT_Helper.SetActive(createIceCreamHandle02.gameObject, true);
                UT_Helper.SetActive(createIceCreamHandle03.gameObject, false);
            }
            else
            {
                UT_Helper.SetActive(createIceCreamHandle01.gameObject, true);
                UT_Helper.SetActive(createIceCreamHandle02.gameObject, true);
                UT_Helper.SetActive(createIceCreamHandle03.gameObject, true);
            }

            // After rising, on level 1 the hint goes 1 unit above the button whose color matches
            // the first color segment. The icon goes 2 units below the button and only for active
            // buttons; the tweens run on hidden buttons too, and without that check hidden buttons
            // would get icons.
            createIceCreamHandle01.transform.DOLocalMoveY(0.3f, 0.5f).OnComplete(()=> {
				if (IsShowNewTips() && saveLevel.iceCreamColorInfoList[0].materialColorID == createIceCreamHandle01.iceCreamID)
				{
					ShowNewTips(true, new Vector3(createIceCreamHandle01.transform.position.x, createIceCreamHandle01.transform.position.y + 1f, createIceCreamHandle01.transform.position.z));
				}

				if (createIceCreamHandle01.gameObject.activeSelf)
				{
					ShowIcecreamIcon(createIceCreamHandle01.iceCreamID, new Vector3(createIceCreamHandle01.transform.position.x, createIceCreamHandle01.transform.position.y-2f, createIceCreamHandle01.transform.position.z));
				}
				
			});
            createIceCreamHandle02.transform.DOLocalMoveY(0.3f, 0.5f).OnComplete(() => {
				if (IsShowNewTips() && saveLevel.iceCreamColorInfoList[0].materialColorID == createIceCreamHandle02.iceCreamID)
				{
					ShowNewTips(true, new Vector3(createIceCreamHandle02.transform.position.x, createIceCreamHandle02.transform.position.y + 1f, createIceCreamHandle02.transform.position.z));
				}

				if (createIceCreamHandle02.gameObject.activeSelf)
				{
					ShowIcecreamIcon(createIceCreamHandle02.iceCreamID, new Vector3(createIceCreamHandle02.transform.position.x, createIceCreamHandle02.transform.position.y-2f, createIceCreamHandle02.transform.position.z));
				}
			});
            createIceCreamHandle03.transform.DOLocalMoveY(0.3f, 0.5f).OnComplete(() => {
				if (IsShowNewTips() && saveLevel.iceCreamColorInfoList[0].materialColorID == createIceCreamHandle03.iceCreamID)
				{
					ShowNewTips(true, new Vector3(createIceCreamHandle03.transform.position.x, createIceCreamHandle03.transform.position.y + 1f, createIceCreamHandle03.transform.position.z));
				}

				if (createIceCreamHandle03.gameObject.activeSelf)
				{
					ShowIcecreamIcon(createIceCreamHandle03.iceCreamID, new Vector3(createIceCreamHandle03.transform.position.x, createIceCreamHandle03.transform.position.y-2f, createIceCreamHandle03.transform.position.z));
				}
			});
			// The emitter comes down to y 13 together with the buttons, and CreateKeyPoint moves
			// it from point to point while points are laid.
			tranIcecreamEmitterContent.DOLocalMoveY(13f, 0.5f);
        }
        else
        {
            // All three drops take 0.5 seconds, but only handle03's completion clears the icons
            // and opens the TangLi step, so moving to step 3 depends on that one tween.
            createIceCreamHandle01.ResetHandleData();
            createIceCreamHandle01.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() => {
                UT_Helper.SetActive(createIceCreamHandle01.gameObject, false);
            });
            createIceCreamHandle02.ResetHandleData();
            createIceCreamHandle02.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() => {
                UT_Helper.SetActive(createIceCreamHandle02.gameObject, false);
            });
            createIceCreamHandle03.ResetHandleData();
            createIceCreamHandle03.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() => {
                UT_Helper.SetActive(createIceCreamHandle03.gameObject, false);

				while (mainPage.tranIceIconContent.childCount>0)
				{
					DestroyImmediate(mainPage.tranIceIconContent.GetChild(0).gameObject);
				}

				ShowTangLiBtn(true);
            });

			// The emitter goes back up to y 20 while the buttons drop.
			tranIcecreamEmitterContent.DOLocalMoveY(20f, 0.5f);
			ShowNewTips(false, Vector3.zero);
		}
    }

   /// <summary>
   /// Maps the world point into tranIceIconContent's rect and places a CommonIcecreamIcon there at
   /// 0.28 scale, showing the picture ColorTemplate gives for the color.
   /// </summary>
   private void ShowIcecreamIcon(int iceColorID, Vector3 position)
	{
		Vector2 iceScreenPos = RectTransformUtility.WorldToScreenPoint(SceneConstant.SceneCamera, position);
		Vector2 iceLocalPos = Vector2.zero;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(mainPage.tranIceIconContent.GetComponent<RectTransform>(), iceScreenPos,
		SceneConstant.MainCamera, out iceLocalPos);
		CommonIcecreamIcon createIceIcon = ResourcesManage.LoadPrefab<CommonIcecreamIcon>("Prefab/UI/CommonIcecreamIcon", mainPage.tranIceIconContent, new Vector3(iceLocalPos.x, iceLocalPos.y, 0f), Vector3.zero, new Vector3(0.28f,0.28f,1f));
		createIceIcon.SetIcecreamIcon(ColorTemplate.Tem(iceColorID).picture);
	}

	#endregion

	#region 棒棒操作
	/// <summary>
	/// 显示可插入棒按钮
	/// </summary>
	/// <param name="isShow"></param>
	private void ShowTangLiBtn(bool isShow)
    {
        // Same pattern as ShowCreateIceCreamBtn. The buttons snap to y -10, are deduplicated when
        // all IDs match, and rise to 0.3; on level 1 a hint appears 1.2 units above the handle
        // holding tangLiList[0].
        if (isShow)
        {
            mainPage.SetCurrentSmallLevle(3);

            tangLiHandle01.transform.localPosition = new Vector3(tangLiHandle01.transform.localPosition.x, -10, tangLiHandle01.transform.localPosition.z);
            tangLiHandle02.transform.localPosition = new Vector3(tangLiHandle02.transform.localPosition.x, -10, tangLiHandle02.transform.localPosition.z);
            tangLiHandle03.transform.localPosition = new Vector3(tangLiHandle03.transform.localPosition.x, -10, tangLiHandle03.transform.localPosition.z);

            if (tangLiHandle01.tangLiID == tangLiHandle02.tangLiID && tangLiHandle01.tangLiID == tangLiHandle03.tangLiID)
            {
                UT_Helper.SetActive(tangLiHandle01.gameObject, false);
                UT_Helper.SetActive(tangLiHandle02.gameObject, true);
                UT_Helper.SetActive(tangLiHandle03.gameObject, false);
            }
            else
            {
                UT_Helper.SetActive(tangLiHandle01.gameObject, true);
                UT_Helper.SetActive(tangLiHandle02.gameObject, true);
                UT_Helper.SetActive(tangLiHandle03.gameObject, true);
            }

            tangLiHandle01.transform.DOLocalMoveY(0.3f, 0.5f).OnComplete(() => {
				if (IsShowNewTips() && saveLevel.tangLiList[0] == tangLiHandle01.tangLiID)
				{
					ShowNewTips(true, new Vector3(tangLiHandle01.transform.position.x, tangLiHandle01.transform.position.y + 1.2f, tangLiHandle01.transform.position.z));
				}
			});
            tangLiHandle02.transform.DOLocalMoveY(0.3f, 0.5f).OnComplete(() => {
				if (IsShowNewTips() && saveLevel.tangLiList[0] == tangLiHandle02.tangLiID)
				{
					ShowNewTips(true, new Vector3(tangLiHandle02.transform.position.x, tangLiHandle02.transform.position.y + 1.2f, tangLiHandle02.transform.position.z));
				}
			});
            tangLiHandle03.transform.DOLocalMoveY(0.3f, 0.5f).OnComplete(() => {
				if (IsShowNewTips() && saveLevel.tangLiList[0] == tangLiHandle03.tangLiID)
				{
					ShowNewTips(true, new Vector3(tangLiHandle03.transform.position.x, tangLiHandle03.transform.position.y + 1.2f, tangLiHandle03.transform.position.z));
				}
			});
        }
        else
        {
            // Hiding drops each handle to y -10 and deactivates it, then removes any hint.
            tangLiHandle01.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() => {
                UT_Helper.SetActive(tangLiHandle01.gameObject, false);
            });
            tangLiHandle02.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() => {
                UT_Helper.SetActive(tangLiHandle02.gameObject, false);
            });
            tangLiHandle03.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() => {
                UT_Helper.SetActive(tangLiHandle03.gameObject, false);
            });

			ShowNewTips(false, Vector3.zero);
		}
    }

	#endregion

	#region 按钮操作
	/// <summary>
	/// 当前选择的蛋筒ID
	/// </summary>
	private int currentSelectDantongID;

    /// <summary>
    /// 当前选择的冰淇淋ID
    /// </summary>
    private int currentSelectIceCreamID;

    /// <summary>
    /// 当前选择的棒棒ID
    /// </summary>
    private int currentSelectTangLiID;

	/// <summary>
	/// 按下冰淇淋按钮回调
	/// </summary>
	/// <param name="index">3个按钮中的第几个按钮</param>
	private void CreateIceCreamCallback(int index)
    {
		// An index outside 0 to 2 leaves the previous selection in place; the same index is passed
		// on as the material slot.
		switch (index)
		{
			case 0:
				currentSelectIceCreamID = createIceCreamHandle01.iceCreamID;
				break;
			case 1:
				currentSelectIceCreamID = createIceCreamHandle02.iceCreamID;
				break;
			case 2:
				currentSelectIceCreamID = createIceCreamHandle03.iceCreamID;
				break;
		}

		//新手引导
		if (newTipsGo != null)
		{
			// While the correct first color is held, the hint is hidden rather than destroyed, so
			// the release callback can show it again.
			if (saveLevel.iceCreamColorInfoList[0].materialColorID == currentSelectIceCreamID)
			{
				UT_Helper.SetActive(newTipsGo, false);
			}
		}

		 // Each press callback may add at most one point; LongPressCreateIcecream does the rate
		 // limiting.
		 LongPressCreateIcecream(index);
    }

    /// <summary>
    /// Clearing isSameIcecream ends the current rope segment, so the next press starts a new
    /// RopeRenderer object.
    /// </summary>
    private void CreateIceCreamUpCallback(int index)
    {
        isSameIcecream = false;

		//新手引导
		if (newTipsGo != null)
		{
			// The hint is shown again on every release while it exists, whichever color was
			// pressed.
			UT_Helper.SetActive(newTipsGo, true);
		}

		// Runs after the release so that a segment of only one or two points gets filler points.
		CheckIcecreamLength();
    }

    /// <summary>
    /// 选择棒棒回调
    /// </summary>
    /// <param name="index">3个按钮中的第几个按钮</param>
    private void SelectTangLiCallback(int index)
    {
        // Only the first TangLi pick per attempt counts, the same guard used for DanTongs.
        if (currentSelectTangLiID != 0)
        {
            return;
        }

        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        ShowTangLiBtn(false);
        mainPage.SetCurrentSmallLevle(4);

        switch (index)
        {
            case 0:
                currentSelectTangLiID = tangLiHandle01.tangLiID;
                break;
            case 1:
                currentSelectTangLiID = tangLiHandle02.tangLiID;
                break;
            case 2:
                currentSelectTangLiID = tangLiHandle03.tangLiID;
                break;
        }

		// Removes the frame arrow from level 1 once the last choice is made.
		if (newTipsJianTouGo != null)
		{
			Destroy(newTipsJianTouGo);
			newTipsJianTouGo = null;
		}

        // The finish sequence runs as a coroutine because it waits between its stages.
        StartCoroutine(CreateTangLiPice());
    }
    /// <summary>
    /// 生成可插入棒
    /// </summary>
    /// <returns></returns>
    IEnumerator CreateTangLiPice()
    {
        // Hides the first and game panels while the finished ice cream is shown.
        mainPage.ShowFirstPanel(false);
		mainPage.ShowGamePanel(false);

		// Looks up the chosen ID in the map built by LoadLevel; Dictionary's indexer throws if the
		// key is absent.
		List<TangLiInfo> selectTangLi = tangLiInIceCreamDic[currentSelectTangLiID];
        float waitTime = 0f;

        // Each piece starts at y 20 above its final x and z and falls into place. At i = 0, 3, 6
        // and so on, the delay grows by 0.05 and the loop waits one frame, so pieces 0 to 2 start
        // after 0.05 seconds, pieces 3 to 5 after 0.10, and so on.
        for (int i = 0; i < selectTangLi.Count; i++)
        {
            Vector3 endPos = UT_Helper.ParseStringToVector3(selectTangLi[i].position);
            Transform tranTangLi = PrefabController.GetInstance().GetPrefab("Ting/Prefabs/tangli/" + selectTangLi[i].tangLiName, false);
            tranTangLi.SetParent(tranAllIceCreamContent);
            tranTangLi.localPosition = new Vector3(endPos.x, 20, endPos.z);
            tranTangLi.localRotation = Quaternion.Euler(UT_Helper.ParseStringToVector3(selectTangLi[i].rotation));
			tranTangLi.localScale = tangLiScale * UT_Helper.ParseStringToVector3(selectTangLi[i].scale);

			tranTangLi.tag = "SphereItem";
            tranTangLi.gameObject.layer = 8;

            if (i % 3 == 0)
            {
                waitTime += 0.05f;
                yield return null;
            }

            tranTangLi.DOLocalMove(endPos, 0.5f).SetDelay(waitTime);
        }

        // Inserted objects start at startPosition and move to endPosition, with flySpeed used as
        // the tween duration in seconds.
        List<InsertInIceCream> insertGoList = tangLiForInsertInGoDic[currentSelectTangLiID];
        for (int i = 0; i < insertGoList.Count; i++)
        {
			GameObject objInsert = ResourcesManage.LoadPrefab("Ting/Prefabs/wujian/" + insertGoList[i].insertName, tranAllIceCreamContent, UT_Helper.ParseStringToVector3(insertGoList[i].startPosition), UT_Helper.ParseStringToVector3(insertGoList[i].rotation), UT_Helper.ParseStringToVector3(insertGoList[i].scale));
			objInsert.layer = 8;
            objInsert.transform.DOLocalMove(UT_Helper.ParseStringToVector3(insertGoList[i].endPosition), insertGoList[i].flySpeed);
        }

        yield return new WaitForSeconds(1f);

        // Spins the finished ice cream a full turn every 1.5 seconds with infinite loops; it is
        // stopped by the kill after the 3.5 second wait.
        tranAllIceCreamContent.DOLocalRotate(new Vector3(0f, 360f, 0f), 1.5f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1).OnComplete(() => {


        });

        Common.PlaySoundEffect("Common:win");

        // Both effects get EffectDestroyByTime so they remove themselves; ClickReStartHandle and
        // ClickContinueHandle also clear EffectContainer.
        GameObject effectHeartGo = ResourcesManage.LoadPrefab("Particles/lovingheart/lovingheart", mainPage.headContentGo.transform, new Vector3(-40f, -89f, -187f), Vector3.zero, Vector3.one);
        effectHeartGo.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();

        GameObject effectEndGo = ResourcesManage.LoadPrefab("Particles/lahua/Confetti", SceneConstant.EffectContainer.transform, new Vector3(0f, 3.5f, 0f), new Vector3(-90f, 0f, 0f), new Vector3(2.8f, 2.8f, 2.8f));
        effectEndGo.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();

        yield return new WaitForSeconds(3.5f);

		// The spin must be killed before the rotation is reset to zero; otherwise the looping
		// tween would keep overwriting it.
		DOTween.Kill(tranAllIceCreamContent);
		tranAllIceCreamContent.localRotation = Quaternion.Euler(Vector3.zero);

		// The panel is created at scale zero and grows to 1 with OutBack, giving a short
		// overshoot.
		GameFinishPanel finishPanel = ResourcesManage.LoadPrefab<GameFinishPanel>("Prefab/UI/GameFinishPanel", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
		finishPanel.transform.DOScale(1f, 0.5f).SetEase(Ease.OutBack);
	}
    #endregion

    /// <summary>
    /// 长按可以创建冰淇淋
    /// </summary>
    /// <param name="materialIndel">冰淇淋材质球</param>
    private void LongPressCreateIcecream(int materialIndel)
    {
        // Adds a point only if at least half of createKeyPointWaitTime has passed since the last
        // one (with the default 0.008, that is 0.004 seconds). The wait time is read through
        // ClientApp's m_kGameControler.
        if (Time.realtimeSinceStartup - lastCreateTime >= SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime / 2)
        {
            // Points are laid while unused level points remain; once they are all used, the branch
            // below builds the tip and ends the ice cream step.
            if (SingleMono<GameController>.GetInstance().currentLevelAllPointInfo.Count > SingleMono<GameController>.GetInstance().currentCreateIndex)
            {
                // The first point of a press opens a new rope segment with this slot's prefab and
                // material and the selected color's radius. The index then steps back one, so the
                // new segment starts on the last point of the previous one and the ropes join. For
                // example, after 10 points the index is 10, and the new segment re-lays point 9,
                // which is also counted again for the new color.
                if (!isSameIcecream)
                {
                    GameObject objRope = GameObject.Instantiate(useRopeRender[materialIndel]);
                    objRope.transform.SetParent(tranAllIceCreamContent, false);
                    objRope.layer = 8;
                    tranRenderContent = objRope.transform;
                    objRope.GetComponent<RopeRenderer>().Radius = ColorTemplate.Tem(currentSelectIceCreamID).renderRadius;
                    objRope.GetComponent<RopeRenderer>().Material = useMaterial[materialIndel];

                    isSameIcecream = true;
                    currentIcecreamLength = 0;

                    if (currentCreateIndex > 0)
                    {
                        currentCreateIndex -= 1;
                    }
                }

                // The point is laid at the current index, and then the segment length, the shared
                // index and the time stamp used by the rate check are updated.
                CreateKeyPoint(SingleMono<GameController>.GetInstance().currentCreateIndex, true);
                currentIcecreamLength++;
                SingleMono<GameController>.GetInstance().currentCreateIndex += 1;
                lastCreateTime = Time.realtimeSinceStartup;

                // Light haptic feedback plays on each point only when Voice.GetVibrator() returns
                // true.
                if (Voice.GetVibrator())
                {
                    WJUtils.PlayUIImpactFeedback(WJMobileImpactFeedbackStyle.UIImpactFeedbackStyleLight);
                }
            }
            else
            {
                // With every point used, a RopeRenderShouWei tip is added. It copies the current
                // segment's rope settings and takes the selected color's radius and this slot's
                // material, then drops the same four tip points as LoadLevel at 0, 1, 2 and 3
                // times the wait time. After that the buttons are hidden, which leads into the
                // TangLi step.
                GameObject shouWei = Resources.Load<GameObject>("Prefab/Common/RopeRenderShouWei");
                GameObject objRope = GameObject.Instantiate(shouWei);
                objRope.transform.SetParent(tranAllIceCreamContent, false);
                objRope.layer = 8;
                objRope.transform.localPosition = new Vector3(0.1f, 0.1f, 0.1f);
                RopeRenderer shouWeiRope = objRope.GetComponent<RopeRenderer>();
                RopeRenderer lastRope = tranRenderContent.GetComponent<RopeRenderer>();
                shouWeiRope.EdgeCount = lastRope.EdgeCount;
                shouWeiRope.EdgeDetail = lastRope.EdgeDetail;
                shouWeiRope.EdgeIndent = lastRope.EdgeIndent;
                shouWeiRope.StrandCount = lastRope.StrandCount;
                shouWeiRope.StrandOffset = lastRope.StrandOffset;
                shouWeiRope.StrandTwist = lastRope.StrandTwist;
                shouWeiRope.Radius = ColorTemplate.Tem(currentSelectIceCreamID).renderRadius;
                shouWeiRope.Material = useMaterial[materialIndel];
                tranRenderContent = objRope.transform;
                Vector3 point01 = currentLevelAllPointInfo[currentLevelAllPointInfo.Count - 1].targetPos;
                Vector3 point02 = new Vector3(point01.x, point01.y + 0.2f, point01.z);
                Vector3 point03 = new Vector3(0.07f, point01.y + 0.4f, point01.z);
                Vector3 point04 = new Vector3(0.23f, point01.y + 0.6f, point01.z);

                StartCoroutine(CreateKeyPointByPointWaitTime(tranRenderContent, point01, new Vector3(0f, 5f, 0f), 0f * SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime));
                StartCoroutine(CreateKeyPointByPointWaitTime(tranRenderContent, point02, new Vector3(0f, 45f, 0f), 1f * SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime));
                StartCoroutine(CreateKeyPointByPointWaitTime(tranRenderContent, point03, new Vector3(0f, 90f, 0f), 2f * SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime));
                StartCoroutine(CreateKeyPointByPointWaitTime(tranRenderContent, point04, new Vector3(0f, 135f, 0f), 3f * SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime));

                ShowCreateIceCreamBtn(false);
            }
        }
    }

    /// <summary>
    /// 检测冰淇淋长度 防止太细时候导致暂停卡顿
    /// </summary>
    private void CheckIcecreamLength()
    {
        // Filler points are added with isAddRecord false, so they do not count toward the score.
        // For length 1, with the last point at index 4 (index now 5), point 5 is laid at once and
        // point 6 after createKeyPointWaitTime, leaving the index at 7. Length 2 gets one extra
        // point, and each one needs CheckCurrentPointIsCanCreate to pass.
        switch (currentIcecreamLength)
        {
            case 1:
                if (SingleMono<ClientApp>.GetInstance().m_kGameControler.CheckCurrentPointIsCanCreate(SingleMono<GameController>.GetInstance().currentCreateIndex))
                {
                    CreateKeyPoint(SingleMono<GameController>.GetInstance().currentCreateIndex, false);
                    SingleMono<GameController>.GetInstance().currentCreateIndex += 1;
                    if (SingleMono<ClientApp>.GetInstance().m_kGameControler.CheckCurrentPointIsCanCreate(SingleMono<GameController>.GetInstance().currentCreateIndex))
                    {
                        // The delayed point's index is reserved right away, so a press during the
                        // wait does not lay the same index again.
                        StartCoroutine(CreateKeyPointAndWaitTime(SingleMono<GameController>.GetInstance().currentCreateIndex, SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime));
                        SingleMono<GameController>.GetInstance().currentCreateIndex += 1;
                    }
                }
                break;
            case 2:
                if (SingleMono<ClientApp>.GetInstance().m_kGameControler.CheckCurrentPointIsCanCreate(SingleMono<GameController>.GetInstance().currentCreateIndex))
                {
                    CreateKeyPoint(SingleMono<GameController>.GetInstance().currentCreateIndex, false);
                    SingleMono<GameController>.GetInstance().currentCreateIndex += 1;
                }
                break;
        }
    }

    /// <summary>
    /// The index is fixed when the coroutine starts, but CreateKeyPoint reads tranRenderContent
    /// only after the wait, so the point joins whichever segment is current at that time.
    /// </summary>
    IEnumerator CreateKeyPointAndWaitTime(int pointIndex, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        CreateKeyPoint(pointIndex, false);
    }

    /// <summary>
    /// Next index into currentLevelAllPointInfo. InitGame sets it to 0, each laid point raises it
    /// by one, and starting a new segment lowers it by one.
    /// </summary>
    [HideInInspector]
    public int currentCreateIndex;
    /// <summary>
    /// 创建一个关键点 从上至下落下 并且创建完成后移动冰淇淋顶端
    /// </summary>
    /// <param name="pointIndex">它是第几个关键点</param>
    private void CreateKeyPoint(int pointIndex, bool isAddRecord = true)
    {
        // Only points laid while a button is held are counted per color; filler points from
        // CheckIcecreamLength pass false and are not counted.
        if (isAddRecord)
        {
            if (currentCreateIceCreamColorInfo.ContainsKey(currentSelectIceCreamID))
            {
                currentCreateIceCreamColorInfo[currentSelectIceCreamID]++;
            }
            else
            {
                currentCreateIceCreamColorInfo.Add(currentSelectIceCreamID, 1);
            }
        }

        // The point joins the current rope segment, starts at y 9 above its target and falls with
        // OutCubic. Its duration is the fall distance over keyPointDropDownSpeed; for example, a
        // target at y 1 gives |9 - 1| / 8 = 1 second.
        GameObject objTemp = GameObject.Instantiate(pointGo);
        objTemp.transform.SetParent(tranRenderContent, false);
        objTemp.layer = 8;
        Vector3 endPoint = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[pointIndex].targetPos;
        Vector3 startPoint = new Vector3(endPoint.x, 9f, endPoint.z);
		// The emitter follows each new point to x and z (z minus 0.25) at y 13, over
		// createKeyPointWaitTime.
		tranIcecreamEmitterContent.DOLocalMove(new Vector3(endPoint.x, 13f, endPoint.z - 0.25f), SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime);
		Vector3 endRotation = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[pointIndex].rotate;
        objTemp.transform.localPosition = startPoint;
        objTemp.transform.localEulerAngles = endRotation;
        objTemp.name = pointIndex.ToString();
        float moveTime = Mathf.Abs((startPoint.y - endPoint.y) / keyPointDropDownSpeed);
        objTemp.transform.DOLocalMove(endPoint, moveTime).SetEase(Ease.OutCubic);
    }

    /// <summary>
    /// Used for the player's tip points. The point starts at y 8 and falls to the given position,
    /// without changing color counts or moving the emitter; a target at y 2.6 falls for |8 - 2.6| /
    /// 8 = 0.675 seconds.
    /// </summary>
    IEnumerator CreateKeyPointByPointWaitTime(Transform iceCreamParent, Vector3 position, Vector3 rotation, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        GameObject objTemp = GameObject.Instantiate(pointGo);
        objTemp.transform.SetParent(iceCreamParent, false);
        objTemp.layer = 8;
        Vector3 createPos = new Vector3(position.x, 8f, position.z);
        objTemp.transform.localPosition = createPos;
        objTemp.transform.localEulerAngles = rotation;
        float moveTime = Mathf.Abs((createPos.y - position.y) / keyPointDropDownSpeed);
        objTemp.transform.DOLocalMove(position, moveTime).SetEase(Ease.OutCubic);
    }

    /// <summary>
    /// Places a point at once with no animation; LoadLevel uses it for the example model's tip.
    /// </summary>
    private void CreateKeyPointByPoint(Transform iceCreamParent, Vector3 position, Vector3 rotation)
    {
        GameObject objTemp = GameObject.Instantiate(pointGo);
        objTemp.transform.SetParent(iceCreamParent, false);
        objTemp.layer = 8;
        objTemp.transform.localPosition = position;
        objTemp.transform.localEulerAngles = rotation;
    }

    /// <summary>
    /// 检查当前索引是否已经达到所有关键点的最大索引
    /// </summary>
    /// <param name="currentIndex">当前索引</param>
    /// <returns></returns>
    public bool CheckCurrentPointIsCanCreate(int currentIndex)
    {
        // True while the index is inside the list; with 30 points, indexes 0 to 29 pass and 30
        // fails.
        return currentIndex < currentLevelAllPointInfo.Count;
    }

    /// <summary>
    /// 比较制作的冰淇淋与关卡示例，返回得分
    /// </summary>
    /// <returns></returns>
    public int CompareTwoIceCream()
    {
        // The score starts at BASE_SCORE (100), and a wrong DanTong or a wrong TangLi (not entry 0
        // of its list) each costs 20.
        int baseScore = BASE_SCORE;
        bool isDanTong = saveLevel.danTongList[0] == currentSelectDantongID;
        if (!isDanTong)
        {
            baseScore -= 20;
        }

        bool isTangLi = saveLevel.tangLiList[0] == currentSelectTangLiID;
        if (!isTangLi)
        {
            baseScore -= 20;
        }

        int sameColorCount = 0;

        // Each example color counts only up to its required number of points. For example, 15
        // points made against 12 required counts as 12, and a color the example does not use adds
        // nothing.
        foreach (KeyValuePair<int, int> item in iceCreamShowColorInfo)
        {
            if (currentCreateIceCreamColorInfo.ContainsKey(item.Key))
            {
                sameColorCount += currentCreateIceCreamColorInfo[item.Key] > iceCreamShowColorInfo[item.Key] ? iceCreamShowColorInfo[item.Key] : currentCreateIceCreamColorInfo[item.Key];
            }
        }

        // Color accuracy is worth up to 60 points. With 40 points and 30 matched, the ratio is
        // 0.75 and the loss is 60 - 45 = 15. The cast truncates, so a ratio of 0.33 gives 19.8,
        // which becomes 19, and the loss is 41. With a wrong DanTong, a wrong TangLi and no
        // matched color, the score is 100 - 20 - 20 - 60 = 0.
        if (currentLevelAllPointInfo.Count != sameColorCount)
        {
            float sameColorRatio = (float)sameColorCount / currentLevelAllPointInfo.Count;
            baseScore -= 60 - (int)(60 * sameColorRatio);
        }

        return baseScore;
    }

    /// <summary>
    /// 重新开始当前关卡
    /// </summary>
    public void ClickReStartHandle()
    {
        // Clears leftover effects and both model roots, then rebuilds the same level through
        // InitGame and opens the DanTong step at once.
        while (SceneConstant.EffectContainer.transform.childCount > 0)
        {
            DestroyImmediate(SceneConstant.EffectContainer.transform.GetChild(0).gameObject);
        }

		while (tranTangLiContent.childCount > 0)
		{
			DestroyImmediate(tranTangLiContent.GetChild(0).gameObject);
		}

		while (tranAllIceCreamContent.childCount > 0)
		{
			if (tranAllIceCreamContent.GetChild(0).tag == "SphereItem")
			{
				Transform tranChild = tranAllIceCreamContent.GetChild(0);
				tranChild.SetParent(tranTangLiContent);
				PrefabController.GetInstance().removePrefab(tranChild);
			}
			else
			{
				DestroyImmediate(tranAllIceCreamContent.GetChild(0).gameObject);
			}
		}

		// Uses the global current level ID, so the same level is replayed.
		InitGame(ClientApp.CurrentLevelID, true);
		SingleMono<GameController>.GetInstance().ShowDanTongGo(true);
		SingleMono<GameController>.GetInstance().mainPage.ShowGamePanel(true);
		// The only difference from ClickContinueHandle is the value passed to
		// RenveVanHelper.LevelStart (4 here, 2 there).
		RenveVanHelper.LevelStart(4);
        SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.LevelIn;
    }

	/// <summary>
	/// 继续当前关卡
	/// </summary>
	public void ClickContinueHandle()
    {
		// Follows the same clear-and-rebuild sequence as ClickReStartHandle, then reports the
		// start with 2 and sets the level state to LevelIn.
		while (SceneConstant.EffectContainer.transform.childCount > 0)
		{
			DestroyImmediate(SceneConstant.EffectContainer.transform.GetChild(0).gameObject);
		}

		while (tranTangLiContent.childCount > 0)
		{
			DestroyImmediate(tranTangLiContent.GetChild(0).gameObject);
		}

		while (tranAllIceCreamContent.childCount > 0)
		{
			if (tranAllIceCreamContent.GetChild(0).tag == "SphereItem")
			{
				Transform tranChild = tranAllIceCreamContent.GetChild(0);
				tranChild.SetParent(tranTangLiContent);
				PrefabController.GetInstance().removePrefab(tranChild);
			}
			else
			{
				DestroyImmediate(tranAllIceCreamContent.GetChild(0).gameObject);
			}
		}

		InitGame(ClientApp.CurrentLevelID, true);
        SingleMono<GameController>.GetInstance().ShowDanTongGo(true);
        SingleMono<GameController>.GetInstance().mainPage.ShowGamePanel(true);
        RenveVanHelper.LevelStart(2);
        SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.LevelIn;
    }

	#region 长按变量
	/// <summary>
	/// 记录冰淇淋创建时对应的材质
	/// </summary>
	private Material[] useMaterial;
	/// <summary>
	/// 根据材质创建的插入绳
	/// </summary>
	private GameObject[] useRopeRender;
	/// <summary>
	/// 冰淇淋记录点下落的速度
	/// </summary>
	private float keyPointDropDownSpeed = 8f;
	/// <summary>
	/// 所有冰淇淋记录点的父级
	/// </summary>
	private Transform tranRenderContent;
	/// <summary>
	/// 冰淇淋的长度
	/// </summary>
	private int currentIcecreamLength;
	/// <summary>
	/// 之前是否有冰淇淋已经创建了
	/// </summary>
	private bool isSameIcecream;
	/// <summary>
	/// 上次创建时间
	/// </summary>
	private float lastCreateTime;
	/// <summary>
	/// 基础分数
	/// </summary>
	private const int BASE_SCORE = 100;

	/// <summary>
	/// 关卡路径
	/// </summary>
	private const string LEVEL_PART_PATH = "LevelData/Level";

	/// <summary>
	/// 记录点数据类
	/// </summary>
	public class PointInfoInGame
	{
		/// <summary>
		/// 点的位置
		/// </summary>
		public Vector3 targetPos;
		/// <summary>
		/// 点的旋转
		/// </summary>
		public Vector3 rotate;
		/// <summary>
		/// 颜色ID
		/// </summary>
		public int materialColorID;
	}
	#endregion
}
