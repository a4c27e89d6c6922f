// Stand-in for Unity's UnityEngine.UI and UnityEngine.SceneManagement (not served by any registry):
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

namespace UnityEngine.SceneManagement
{
	/// <summary>The scripts only name this namespace in their using lines.</summary>
	public static class SceneManager
	{
	}
}
