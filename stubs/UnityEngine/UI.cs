// Stand-in for the Unity engine, not a rebuild: the UI parts that the game's scripts set. Nothing
// is drawn; each keeps what it would show.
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

	public class RawImage : Behaviour
	{
	}
}

namespace UnityEngine.SceneManagement
{
	// Stand-in for the Unity engine: no script calls into this namespace; it is here so that their
	// using compiles.
	public static class SceneManager
	{
	}
}
