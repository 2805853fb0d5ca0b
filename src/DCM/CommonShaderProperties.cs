/*
 * Names standard Unity shader texture properties as enum members, with Other last.
 */
using System;
using UnityEngine;

namespace DCM{
	// MATERIAL PROPERTIES
	#region Common Shader Properties
	[Serializable]
	public enum CommonShaderProperties{
			_MainTex,
			_BumpMap,
			_Cube,
			_DecalTex,
			_Detail,
			_ParallaxMap,
			Other,
	}
	#endregion
}
