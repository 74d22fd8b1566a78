// A stand-in for Unity's UI: what the scripts set on the screen.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Slider : Behaviour {
		public float value;
	}

	public class Image : Behaviour {
		public Color color;
	}
}
