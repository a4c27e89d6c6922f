// Stand-in for Unity's UnityEngine.UI (not served by any registry):
// each UI element is a component that keeps what is set on it.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = string.Empty;

		public Color color = Color.black;
	}

	public class Image : Component
	{
		public Color color = Color.white;
	}

	public class Slider : Component
	{
		public float value;
	}

	public class Scrollbar : Component
	{
		public float value;
	}
}
