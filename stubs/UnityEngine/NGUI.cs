// Stands in for NGUI 3 (global namespace): UIWidget, UILabel, UISprite, UITexture, UISpriteAnimation, UIInput,
// UIPanel, UIProgressBar, UIScrollBar. They hold their values and draw nothing; a UILabel reports each new text.
using StandIn;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	float mAlpha = 1f;

	public float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf01(value); }
	}

	internal static float Mathf01(float v)
	{
		return v < 0f ? 0f : v > 1f ? 1f : v;
	}
}

public class UILabel : UIWidget
{
	string mText = "";

	// Reports "label OBJECTNAME: TEXT" when the text changes.
	public string text
	{
		get { return mText; }
		set
		{
			if (value == null) value = "";
			if (value == mText) return;
			mText = value;
			Engine.Emit("label " + gameObject.name + ": " + value);
		}
	}
}

public class UISprite : UIWidget
{
}

public class UITexture : UIWidget
{
	Texture mTexture;

	public Texture mainTexture
	{
		get { return mTexture; }
		set { mTexture = value; }
	}
}

// Plays its frames once (or over and over with loop) at framesPerSecond. The atlas is absent, so frameCount stands
// for the number of its sprites named namePrefix*.
public class UISpriteAnimation : MonoBehaviour
{
	int mFPS = 30;
	string mPrefix = "";
	bool mLoop = true;
	public int frameCount = 8;
	bool mActive = true;
	int mIndex;
	float mDelta;

	public int framesPerSecond { get { return mFPS; } set { mFPS = value; } }
	public string namePrefix { get { return mPrefix; } set { mPrefix = value; } }
	public bool loop { get { return mLoop; } set { mLoop = value; } }
	public bool isPlaying { get { return mActive; } }

	void Update()
	{
		if (!mActive || frameCount <= 1 || mFPS <= 0) return;
		mDelta += Time.deltaTime;
		float rate = 1f / mFPS;
		// Unlike NGUI's own animation, which advances at most one frame per Update, this loop
		// steps past every frame the elapsed time covers.
		while (mActive && rate < mDelta)
		{
			mDelta -= rate;
			if (++mIndex >= frameCount)
			{
				mIndex = 0;
				mActive = mLoop;
			}
		}
	}
}

public class UIInput : MonoBehaviour
{
	string mValue = "";
	string mDefaultText = "";

	public string value
	{
		get { return mValue; }
		set { mValue = value ?? ""; }
	}

	// NGUI 2 name kept by NGUI 3.
	public string text
	{
		get { return value; }
		set { this.value = value; }
	}

	public string defaultText
	{
		get { return mDefaultText; }
		set { mDefaultText = value; }
	}
}

public class UIPanel : MonoBehaviour
{
	Vector4 mClipRange;
	int mDepth;

	public Vector4 clipRange
	{
		get { return mClipRange; }
		set { mClipRange = value; }
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}
}

public class UIProgressBar : MonoBehaviour
{
	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set { mValue = UIWidget.Mathf01(value); }
	}
}

public class UIScrollBar : UIProgressBar
{
	// NGUI 2 name kept by NGUI 3.
	public float scrollValue
	{
		get { return value; }
		set { this.value = value; }
	}
}
