// A stand-in for the Unity engine: time, input, levels, sound, screen and plain values. The host sets time and input.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float time;
		/// <summary>
		/// A fixed step the host adds by hand; Unity measures deltaTime each frame and advances
		/// Time.time itself.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public enum KeyCode { A, D, S, W, Tab }

	public static class Input {
		public static Vector3 mousePosition;
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key){
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key){
			return pressed.Contains(key);
		}
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool isPlaying = true;

		/// <summary>
		/// Only records the name; Unity's LoadLevel replaces the scene.
		/// </summary>
		public static void LoadLevel(string name){
			loadedLevelName = name;
		}

		public static void Quit(){
			isPlaying = false;
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 600;
		public static bool lockCursor;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b){
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d){
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Ray {
		Vector3 origin;
		Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction){
			this.origin = origin;
			float length = (float)System.Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
			this.direction = direction * (1 / length);
		}

		public Vector3 GetPoint(float distance){
			return origin + direction * distance;
		}
	}

	public struct Color {
		float r, g, b, a;
		public static readonly Color green = new Color(0, 1, 0, 1);
		public static readonly Color blue = new Color(0, 0, 1, 1);

		Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
