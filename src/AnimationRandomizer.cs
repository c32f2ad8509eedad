using System.Collections.Generic;
using System.Collections;
using UnityEngine;

/// <summary>
/// AnimationRandomizer plays a random animation from a collection of animations which are setup in the editor.
/// Manually add all of your animations in the inspector and set up the timing of when they are played and their
/// range in the variables below.
/// </summary>
/// 
/// The script will look for the animation component attached to this GameObject so make sure you have attached
/// an animation component as well as these scripts. The script uses this convention - each animation clip is given
/// the same name as the filename and the animation component is configured with each animation clip.
[AddComponentMenu("Animation/Animation Randomizer")]
public class AnimationRandomizer : MonoBehaviour {
	/// <summary>
	/// A list of your animations which are played in random order.
	/// </summary>
	public List<AnimationClip> animationClips;
	/// <summary>
	/// Flag that determines if you want a new animation to cross-fade from the current one instead of starting
	/// immediately.
	/// </summary>
	public bool crossFadeClips = true;
	/// <summary>
	/// The Start Delay time before playing a random animation.
	/// </summary>
	public float startDelay;
	/// <summary>
	/// Flag that determines if you want to delay starting based on a random time.
	/// </summary>
	public bool randomStartDelay;
	/// <summary>
	/// The minimum Random Delay time. The start delay is combined with this value.
	/// </summary>
	public float minRandomDelay;
	/// <summary>
	/// The maximum Random Delay time. The start delay is combined with this value. This value must be greater
	/// than the Min Random Delay time.
	/// </summary>
	public float maxRandomDelay;
	/// <summary>
	/// Flag that determines if you want your animations to not repeat. This means that the same animation
	/// will not be played twice in a row.
	/// </summary>
	public bool noRepeat;
	
	private float waitTime;
	private bool isEnabled = true;
	private bool isPlaying = true;
	private int newIndex = -1;
	private int currentIndex = -1;

	/// <summary>
	/// Disables the randomizer when there is no Animation component or it holds no clips.
	/// </summary>
	void Start ()
	{
		isEnabled = true;
		if( animation == null || animation.GetClipCount() == 0 )
		{
			// Later StartRandomizer calls check this flag and do nothing.
			isEnabled = false; // Set flag so we don't play animations
			return;
		}
		
		// If nothing has been entered in the animations list then play the animations attached to the object in a random order.
		if( animationClips.Count == 0 )
		{
			// Create a new animation list
			animationClips = new List<AnimationClip>();
			// Add all the animations in the animation sequence / component to the list
			foreach( AnimationState aState in animation )
				animationClips.Add( animation.GetClip( aState.name ) );
		}
		
		// Check we have some animations otherwise there is no point in continuting and we may run into errors
		if( animationClips.Count > 0 )
		{
			// Taking the absolute value first lets min be clamped into 0..max below.
			maxRandomDelay = Mathf.Abs( maxRandomDelay ); // Make sure this value is positive since a coroutine will not wait for negative time
			minRandomDelay = Mathf.Clamp( minRandomDelay, 0f, maxRandomDelay ); // Make sure the value is between 0 and the maximum delay
			StartCoroutine( "RandomAnimation" );
		}
		else
			isEnabled = false;
	}
	
	/// <summary>
	/// Plays a random animation in the list of animations at the randomly specified time offset.
	/// </summary>
	IEnumerator RandomAnimation()
	{
		// Set again on every start so IsPlaying is true after StartRandomizer.
		isPlaying = true;
		// Add a random amount of waiting time if random start delay is enabled
		if( randomStartDelay )
			waitTime = Mathf.Abs( Random.Range( minRandomDelay, maxRandomDelay ) ) + Mathf.Max( startDelay, 0f );
		else if( startDelay > 0 )
			waitTime = startDelay;
		else
			waitTime = 0f;
		
		// Wait for a random amount of time before playing our animation if set
		yield return new WaitForSeconds( waitTime );
			
		// Runs until StopRandomizer stops the coroutine by name.
		while( true )
		{
			// With noRepeat and at least two clips, the same clip never plays twice in a row; with
			// one clip the loop would never end, so that case is let through.
			do // Keep looping until we find a new index that doesn't equal the current index
				newIndex = Random.Range( 0, animationClips.Count ); // Generate a new random number based on the number of animations we have
			while( newIndex == currentIndex && ( noRepeat && animationClips.Count > 1 ) );
			
			// Play our animation
			animation.Rewind( animationClips[newIndex].name);
			if(crossFadeClips)
			{
				animation.CrossFade( animationClips[newIndex].name ); // Play the ramdomly selected animate in the list
			}
			else
			{
				animation.Play( animationClips[newIndex].name ); // Play the ramdomly selected animate in the list immediately
			}
			
			currentIndex = newIndex;	
			
			// Over-ride the waittime based on this new animation clip
			if( maxRandomDelay > 0 )
				waitTime = Mathf.Abs( Random.Range( minRandomDelay, maxRandomDelay ) ) + animationClips[newIndex].length;
			else
				waitTime = animationClips[newIndex].length;
				
			// Wait for the time it takes to play this animation
			yield return new WaitForSeconds( waitTime );
		}
	}
	
	/// <summary>
	/// Gets a value indicating whether this AnimationRandomizer is playing.
	/// </summary>
	/// <value>
	/// <c>true</c> if this AnimationRandomizer is playing; otherwise, <c>false</c>.
	/// </value>
	public bool IsPlaying
	{
		get{return isPlaying;}
	}
	
	/// <summary>
	/// Re-starts the random animations - if it is currently playing then it will stop first. If you have passed in a new 
	/// value for the startDelay then it will override the existing value.
	/// </summary>
	/// <param name='startDelay'>
	/// The amount of time to pause before starting the random animations.
	/// </param>
	public void StartRandomizer( float startDelay = -1 )
	{
		if( isPlaying )
			StopRandomizer();
		
		if( isEnabled )
		{
			// Both indices are reset, so the first pick after a restart may repeat the last clip.
			newIndex = -1;
			currentIndex = -1;
			if( startDelay > 0 )
				this.startDelay = startDelay;
			
			StartCoroutine( "RandomAnimation" );
		}
	}
	
	/// <summary>
	/// Stops the random animations from playing. The animations being played in unity will finish before stopping 
	/// their execution.
	/// </summary>
	public void StopRandomizer()
	{
		isPlaying = false;
		// Stopping by name works only because the coroutine was started with its string name.
		StopCoroutine( "RandomAnimation" );
	}
}
