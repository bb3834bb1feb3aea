/*
 * Shows an icecream sprite from the Game atlas; the two-argument overload also darkens locked
 * icons.
 */
using UnityEngine;
using UnityEngine.UI;

public class CommonIcecreamIcon : MonoBehaviour
{
	public Image imageIcon;

	public void SetIcecreamIcon(string iconName)
	{
		imageIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, iconName);
	}

	public void SetIcecreamIcon(string iconName, bool isUnlocked)
	{
		imageIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, iconName);
		// Locked icons become a translucent black silhouette.
		if (!isUnlocked)
			imageIcon.color = new Color(0, 0, 0, 0.5882353f);
	}
}
