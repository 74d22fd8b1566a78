// A stand-in for the Unity engine: objects, components and how the host sends them messages.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		float destroyTime = float.PositiveInfinity;

		protected virtual bool gone { get { return Time.time >= destroyTime; } }

		public static void Destroy(Object obj, float t){
			// Only marks a time from which the object tests false; it keeps receiving messages,
			// where Unity removes it after the delay.
			obj.destroyTime = Time.time + t;
		}

		// A destroyed object tests false.
		public static implicit operator bool(Object obj){
			return obj != null && !obj.gone;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value){
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new(){
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (var component in components)
				if (component is T found)
					return found;
			return null;
		}

		public void SendMessage(string methodName){
			SendMessage(methodName, null);
		}

		// Calls the method, public or private, on each component that has it.
		public void SendMessage(string methodName, object value){
			foreach (var component in components.ToArray()) {
				var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				// Components lacking the method are skipped silently; Unity's SendMessage by
				// default logs an error when nothing receives it.
				if (method != null)
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }

		protected override bool gone { get { return base.gone || !gameObject; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Collider : Component {
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Animator : Behaviour {
	}

	// The clips themselves are art and are not here: only which one plays.
	public class Animation : Behaviour {
		string playing;

		public bool Play(string animation){
			playing = animation;
			// Always true here; Unity returns false when no clip of that name exists.
			return true;
		}

		public bool IsPlaying(string name){
			return playing == name;
		}

		// The host calls it when a clip reaches its end.
		public void Stop(){
			playing = null;
		}
	}

	public class AudioSource : Behaviour {
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play(){
			isPlaying = true;
		}
	}

	public class LineRenderer : Component {
		Vector3[] positions = new Vector3[2];

		public void SetPosition(int index, Vector3 position){
			positions[index] = position;
		}

		public Vector3 GetPosition(int index){
			return positions[index];
		}
	}

	// A plain pinhole camera looking along +z.
	public class Camera : Behaviour {
		public static Camera main;
		const float fieldOfView = 60f;

		public Ray ScreenPointToRay(Vector3 position){
			float depth = Screen.height / 2f / (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
			return new Ray(transform.position, new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, depth));
		}
	}
}
