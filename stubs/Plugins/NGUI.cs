// Stand-in for the NGUI plug-in's widgets that the game's scripts use: UILabel, UISlider,
// UIScrollBar, UITexture and TweenScale. Nothing is drawn; each keeps the value the scripts set.
using UnityEngine;

public class UILabel : Behaviour
{
	public string text = "";
}

public class UISlider : Behaviour
{
	public float value;
}

public class UIScrollBar : Behaviour
{
	public float value;
}

public class UITexture : Behaviour { }

/// <summary>While enabled, scales its object from `from` to `to` over its duration, then disables itself.</summary>
public class TweenScale : Behaviour
{
	internal Vector3 from = Vector3.zero;
	internal Vector3 to = Vector3.one;
	internal float duration = 0.3f;
	float fFactor;

	void Update()
	{
		fFactor += Time.deltaTime / duration;
		transform.localScale = Vector3.Lerp(from, to, fFactor);
		if (fFactor >= 1f) enabled = false;
	}

	public void ResetToBeginning()
	{
		fFactor = 0f;
		transform.localScale = from;
	}
}
