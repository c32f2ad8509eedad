/*
 * Adds visuals to ButtonBase: a background and text color, an idle animation started at a random
 * phase, and a click animation. Initialize runs from Start, or lazily from SetEnable if that comes
 * first, and captures the material colors as the baseline. Enabling, disabling and focus changes
 * then switch alpha and color and freeze or resume the idle animation by setting its speed.
 */
using UnityEngine;

public class Button : ButtonBase
{
	public Renderer background;
	public SpriteText text;
	
	public Animation animation_idle;
	public Animation animation_click;
		
	Color backgroundColor = new Color();
	Color normalColor;
	Color focusColor;

	Color textColor = new Color();
	
	/// <summary>
	/// Lets SetEnable run Initialize if it is called before Start.
	/// </summary>
	bool initialized = false;
	
	public override void Start()
	{
		base.Start();
		Initialize();
	}

	public override void Initialize()
	{
		SetStarterColors();

		if (animation_idle != null)
		{
			animation_idle.Play();
			// Starts the idle animation at a random point within its clip, then samples so that
			// pose shows at once.
			animation_idle[animation_idle.clip.name].time = Random.value * animation_idle.clip.length;
			animation_idle[animation_idle.clip.name].speed = 1;
			animation_idle.Sample();
		}
		
		initialized = true;
	}
	
	void SetStarterColors()
	{
		if(background != null && background.material != null)
		{
			backgroundColor = background.material.color;
			normalColor = backgroundColor;
			// The focus color is the same as the normal color. Both are forced fully opaque.
			focusColor = normalColor;
			normalColor.a = 1;
			focusColor.a = 1;
		}
		
		if(text != null)
		{
			textColor = text.renderer.material.color;
			textColor.a = 1;
		}
	}
	
	public override void SetEnable(bool state)
	{
		if(!initialized)
			Initialize();
		
		base.SetEnable(state);
		
		// Enabled buttons get opaque colors, a running idle animation and a rewound click
		// animation. Disabled buttons drop to 0.35 alpha and freeze the idle animation at speed 0.
		if(state)
		{
			if(background != null)
			{
				backgroundColor = normalColor;
				background.material.color = backgroundColor;
			}
			
			if(text != null)
			{
				textColor.a = 1;
				text.renderer.material.color = textColor;
			}
			
			if (animation_idle != null)
			{
				animation_idle[animation_idle.clip.name].speed = 1;
			}

			if (animation_click != null)
			{
				animation_click.Rewind();
			}
		}
		else
		{
			if(background != null)
			{
				backgroundColor.a = 0.35f;
				background.material.color = backgroundColor;
			}
			
			if(text != null)
			{
				textColor.a = 0.35f;
				text.renderer.material.color = textColor;
			}

			if (animation_idle != null)
			{
				animation_idle[animation_idle.clip.name].speed = 0;
			}
		}
	}
	
	public override void OnFocusOn()
	{
		base.OnFocusOn();

		if(background != null)
			background.material.color = focusColor;
		
		if (animation_idle != null)
		{
			// The idle animation is frozen while the button has focus and resumed at speed 1 when
			// focus leaves.
			animation_idle[animation_idle.clip.name].speed = 0;
		}
	}
	
	public override void OnFocusOff()
	{
		base.OnFocusOff();
		
		if(background != null)
			background.material.color = normalColor;

		if (animation_idle != null)
		{
			animation_idle[animation_idle.clip.name].speed = 1;
		}
	}

	public override void OnBegin()
	{
		base.OnBegin();

		// The click animation is skipped while Time.timeScale is 0.
		if (animation_click != null && Time.timeScale > 0)
		{
			animation_click.Play();
		}
	}

	public override void OnEnded()
	{
		base.OnEnded();
	}
}
