/*
 * Holds atlas selection data as public, Unity-serialized fields; the component has no behavior of
 * its own.
 */
using UnityEngine;

namespace PTCDCM {
	public class PTCDCM_SelectAtlas : MonoBehaviour {

		/// <summary>
		/// Defaults to empty rather than null, as does _textureName.
		/// </summary>
		public string _atlasName = string.Empty;

		public string _textureName = string.Empty;

		public Rect _frame;

		public int _tileNumX;
		public int _tileNumY;

		public float _scalar;

		public int _width;
		public int _height;
	}
}
