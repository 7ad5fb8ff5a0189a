// A plain stand-in for the Unity engine's UI text, which can't run here: only what the scripts call.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
