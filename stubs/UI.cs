// Stand-in for UnityEngine.UI's Button and Image: state only, nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1f;

		public Sprite sprite { get; set; }
		public Sprite overrideSprite { get; set; }
		public Color color { get; set; } = Color.white;

		/// <summary>
		/// Kept within 0..1.
		/// </summary>
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp(value, 0f, 1f); } }
	}

	public class Button : Behaviour
	{
		/// <summary>
		/// The Image on the button's object.
		/// </summary>
		public Image image { get { return GetComponent<Image>(); } }
	}
}
