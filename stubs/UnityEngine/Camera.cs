// Stand-in for the Unity engine: Camera, an orthographic view for converting screen and world points.
namespace UnityEngine
{
	/// <summary>
	/// An orthographic camera (nothing is rendered): the view is 2 * orthographicSize world units
	/// high and aspect times that wide, centred on the camera, over the whole screen.
	/// </summary>
	public sealed class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>The first enabled camera tagged "MainCamera", else the first enabled camera.</summary>
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (Camera c in Object.FindObjectsOfType<Camera>())
				{
					if (!c.enabled)
					{
						continue;
					}
					if (c.CompareTag("MainCamera"))
					{
						return c;
					}
					first = first ?? c;
				}
				return first;
			}
		}

		/// <summary>Screen pixels (z = distance in front of the camera) to a world point.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(ScreenToViewportPoint(position));
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float h = 2f * orthographicSize;
			var local = new Vector3((position.x - 0.5f) * h * aspect, (position.y - 0.5f) * h, position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			float h = 2f * orthographicSize;
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(local.x / (h * aspect) + 0.5f, local.y / h + 0.5f, local.z);
		}
	}
}
