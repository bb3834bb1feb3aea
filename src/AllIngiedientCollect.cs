/*
 * Builds an icecream collection panel. On Start it wires both buttons, spawns one icon per entry
 * in the client's unlocked-icecream dictionary (true entries count as collected), shows
 * "collected/total" text, scales the progress bar and scrolls the grid. SetPanelOpenType picks
 * which button is visible. Both buttons shrink the panel to zero over 0.25s and then destroy it;
 * continue first calls the game controller.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class AllIngiedientCollect : MonoBehaviour
{
	public Text textProgressValue;
	public Transform tranProgressIcon;
	public Transform tranIcecreamCollectGrid;
	public Button continueBtn;
	public Button closeBtn;

	void Start()
	{
		continueBtn.onClick.AddListener(ContinueBtnCallback);
		closeBtn.onClick.AddListener(CloseBtnCallback);

		int icecreamCollectCount = 0;
		int unlockedIcecreamCount = SingleMono<ClientApp>.GetInstance().m_kUnLockedIcecreamDic.Count;
		foreach (var oneIcecream in SingleMono<ClientApp>.GetInstance().m_kUnLockedIcecreamDic)
		{
			if (oneIcecream.Value)
				icecreamCollectCount++;
			CommonIcecreamIcon commonIcecreamIcon = ResourcesManage.LoadPrefab<CommonIcecreamIcon>("Prefab/UI/CommonIcecreamIcon", tranIcecreamCollectGrid, Vector3.zero, Vector3.zero, new Vector3(0.5f, 0.5f, 1));
			commonIcecreamIcon.SetIcecreamIcon(IconTemplate.Tem(oneIcecream.Key).picture, oneIcecream.Value);
		}
		textProgressValue.text = icecreamCollectCount + "/" + unlockedIcecreamCount;
		// Collected fraction used as the bar's x scale, for example 3 of 8 gives 0.375.
		float iconImageScale = (float)icecreamCollectCount / unlockedIcecreamCount;
		tranProgressIcon.localScale = new Vector3(iconImageScale, 1, 1);

		var totalCount = SingleMono<ClientApp>.GetInstance().m_kUnLockedIcecreamDic.Count % 4 == 0 ?
			SingleMono<ClientApp>.GetInstance().m_kUnLockedIcecreamDic.Count / 4
			:
			SingleMono<ClientApp>.GetInstance().m_kUnLockedIcecreamDic.Count / 4 + 1;

		// Rounds up to rows of four icons, for example 9 collected gives 3 rows.
		var openCount = icecreamCollectCount % 4 == 0 ? icecreamCollectCount / 4 : icecreamCollectCount / 4 + 1;

		// Up to three rows need no scroll; each further row shifts the grid up 345 units, so 5
		// rows gives 690.
		if (openCount > 3)
		{
			tranIcecreamCollectGrid.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0,  345 * (openCount - 3));
		}
	}

	/// <summary>
	/// True shows only the close button; false shows only continue.
	/// </summary>
	public void SetPanelOpenType(bool isEnterMainPage)   //是否是从主页面进入的
	{
		UT_Helper.SetActive(continueBtn.gameObject, !isEnterMainPage);
		UT_Helper.SetActive(closeBtn.gameObject, isEnterMainPage);
	}

	void ContinueBtnCallback()
	{
		// Blocks repeat clicks while the shrink tween runs.
		continueBtn.enabled = false;
		Common.PlaySoundEffect("Common:button");
		Common.PlayVibrator(2);
		SingleMono<ClientApp>.GetInstance().m_kGameControler.ClickContinueHandle();
		transform.DOScale(0, 0.25f).OnComplete(() =>
		{
			Destroy(gameObject);
		});
	}

	void CloseBtnCallback()
	{
		Common.PlaySoundEffect("Common:button");
		Common.PlayVibrator(2);
		closeBtn.enabled = false;
		transform.DOScale(0, 0.25f).OnComplete(() =>
		{
			Destroy(gameObject);
		});
	}
}
