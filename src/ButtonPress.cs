/*
 * Tells a tap from a long press on a UI image. Pointer down swaps the sprite and starts a realtime
 * timer. Update fires the press callback once the hold reaches the game controller's wait time.
 * Pointer up fires the click callback only if no long press was reached, and then always fires the
 * pointer-up callback.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ButtonPress : MonoBehaviour,IPointerDownHandler, IPointerUpHandler
{
	public delegate void PressCallback(object parameter);

	public PressCallback ButtonClickCallback;
	public PressCallback ButtonPressCallback;
	public PressCallback ButtonPointerUpCallback;

	private Image imageButtonIcon;

	private float m_kDownStartTime;
	private float m_kDownEndTime;

	private bool m_kIsDown;
	private bool m_kIsLongPress;

	private Vector2 m_kPressPosition; 

	void Start ()
	{
		this.imageButtonIcon = this.transform.GetComponent<Image> ();
	}

	void Update ()
	{
		if (m_kIsDown)
		{
			// Once the threshold passes, ButtonPressCallback fires on every frame until pointer
			// up, each time passing the position where the press began.
			if ((Time.realtimeSinceStartup - m_kDownStartTime) >= 
				ClientApp.GetInstance().m_kGameControler.createKeyPointWaitTime)
			{
				m_kIsLongPress = true;

				if (ButtonPressCallback != null)
					ButtonPressCallback(m_kPressPosition);
			}
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		this.imageButtonIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "anxia");

		m_kDownStartTime = Time.realtimeSinceStartup;
		m_kIsDown = true;
		m_kIsLongPress = false;
		m_kPressPosition = eventData.pressPosition;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		this.imageButtonIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "taiqi");

		m_kDownEndTime = Time.realtimeSinceStartup;
		if (m_kIsDown && !m_kIsLongPress)
		{
			if (ButtonClickCallback != null)
				ButtonClickCallback(null);
		}
		if(ButtonPointerUpCallback != null)
			ButtonPointerUpCallback(null);

		m_kIsDown = false;
	}

}
