// Stand-in for the Unity engine (4.x API): the components and assets that the game's scripts use,
// holding only what the scripts set and read. Nothing is drawn, simulated or played.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		/// <summary>The rectangle on the screen, in pixels.</summary>
		public Rect pixelInset { get; set; }

		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}
}
