/*
 * Draws the minimap render texture through its material into a screen-relative rectangle on the
 * left edge.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour {

	public RenderTexture MiniMapTexture;
	public Material MiniMapMaterial;
	float offset;

	void Awake() {
		offset = 10.0f;
	}
	
	
	void OnGUI() {
		Rect MiniMapWindowPosition = new Rect(0.03f*Screen.width, 0.36f*Screen.height, 0.16f*Screen.width , 0.28f*Screen.height);
		// Drawing only during the repaint event avoids drawing it again for every other GUI event.
		if (Event.current.type == EventType.Repaint) 
			Graphics.DrawTexture(MiniMapWindowPosition, MiniMapTexture, MiniMapMaterial);
	}
}
