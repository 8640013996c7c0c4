/*
 * Serializable option enums for bloom settings. BloomScreenBlendMode pins Screen and Add to 0 and
 * 1, while the others number from zero in declaration order.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	[Serializable]
	public enum LensflareStyle34
	{
		Ghosting,
		Anamorphic,
		Combined,
	}

	[Serializable]
	public enum TweakMode34
	{
		Basic,
		Complex,
	}

	[Serializable]
	public enum HDRBloomMode
	{
		Auto,
		On,
		Off,
	}

	[Serializable]
	public enum BloomScreenBlendMode
	{
		Screen = 0,
		Add = 1,
	}
}
