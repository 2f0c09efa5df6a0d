/*
 * Shows a 200 by 200 window of a 1920 by 1080 camera render in a RawImage. Start sets the size of
 * the UV rect. Each LateUpdate moves the rect from the offset between camera and target, clamped
 * to 0..1.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectorCharacterImage : MonoBehaviour
{
	[SerializeField] private RawImage _rawImage;
	[SerializeField] private Transform _target;
	[SerializeField] private Camera _camera;

	private const float frameWidth=200;
	private const float frameHeight=200;
	
	private const float cameraWidth=1920;
	private const float cameraHeight=1080;
	
	void Start ()
	{
		// This gives about 0.104 of the texture's width and 0.185 of its height.
		float uvWith=frameWidth/cameraWidth;
		float uvHeight=frameHeight/cameraHeight*1f;
		
		Rect rect=_rawImage.uvRect;
		
		rect.width=uvWith;
		rect.height=uvHeight;
		
		_rawImage.uvRect=rect;
		
		
	}
	void LateUpdate ()
	{
		Vector2 camera_offset=_camera.transform.position-_target.position;
		
		camera_offset.x++;
		camera_offset.y++;
		
		float uvToCameraXRatio=frameWidth/cameraWidth/2;
		float uvToCameraYRatio=frameHeight/cameraHeight/2;
		
		
		
		// The ratio is about 0.052. An offset of 0 after the increment gives uvX 0.5, and an
		// offset of 2 gives 1-(0.104+0.5)=0.396.
		float uvX=1-(uvToCameraXRatio*camera_offset.x+0.5f);
		if(uvX<0)
			uvX=0;
		else if(uvX>1)
			uvX=1;
			
		float uvY=-uvToCameraYRatio*camera_offset.y+0.5f;
		if(uvY<0)
			uvY=0;
		else if(uvY>1)
			uvY=1;
		
		Rect rect=_rawImage.uvRect;
		
		rect.x=uvX;
		rect.y=uvY;
		
		_rawImage.uvRect=rect;
		
	}
	
	
	
	
}
