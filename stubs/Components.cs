// Stand-in for Unity's built-in components (SpriteRenderer, Collider, BoxCollider, Rigidbody,
// Animator, AudioSource, ParticleSystem, Camera): they hold state only; nothing is drawn, played
// or simulated.
namespace UnityEngine
{
	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public int sortingOrder { get; set; }
	}

	public class Collider : Behaviour
	{
	}

	/// <summary>
	/// Its box is the object's position plus or minus size times scale over two; Host tests
	/// boxes for trigger contacts in x and y.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
		public bool freezeRotation { get; set; }
	}

	public class Animator : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>
	/// Screen units are world units here.
	/// </summary>
	public class Camera : Behaviour
	{
		public float aspect { get; set; }

		/// <summary>
		/// The camera of the first active object tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject o in Host.objects)
				{
					if (o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null)
					{
						return o.GetComponent<Camera>();
					}
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}
}
