// Stand-in for Unity 4.6's UI components (UnityEngine.UI): only what the inventory panel sets.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
