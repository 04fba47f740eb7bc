/*
 * Samples animated values every 0.05 s with Sweep and checks their ranges. The menu character
 * rocks between -3 and 3 degrees. The rate button moves between x 3 and 3.2, the play button
 * pulses by at least 0.09 in scale, and the wheel turns over 300 degrees. The arrow in scene 1
 * bobs between y 3 and 3.2. In scene 5 the dot fades from black at alpha 100/255 to a non-black
 * colour at alpha 0.2.
 */
using UnityEngine;
using Xunit;

public class EffectTests : GameTest
{
	[Fact]
	public void EffectsRockNudgeScaleTurnAndColourTheirObjects()
	{
		Run("wait 16");
		(float min, float max) rock = Sweep(() => Find("Character").transform.eulerAngles.z, 6f);
		Assert.Equal(-3f, rock.min, 1);
		Assert.Equal(3f, rock.max, 1);
		(float min, float max) nudge = Sweep(() => Find("BtnRate").transform.position.x, 1f);
		Assert.Equal(3f, nudge.min, 1);
		Assert.Equal(3.2f, nudge.max, 1);
		(float min, float max) grow = Sweep(() => Find("BtnPlay").transform.localScale.x, 1f);
		Assert.True(grow.max - grow.min >= 0.09f);
		(float min, float max) turn = Sweep(() => Find("Wheel1").transform.eulerAngles.z, 1f);
		Assert.True(turn.max - turn.min > 300f);

		Enter(1);
		(float min, float max) bob = Sweep(() => Find("DownArrow").transform.position.y, 1f);
		Assert.Equal(3f, bob.min, 1);
		Assert.Equal(3.2f, bob.max, 1);

		Enter(5);
		Assert.Equal(new Color(0, 0, 0, 100f / 255f), Get<SpriteRenderer>("Dot").color);
		Run("wait 0.6");
		Assert.Equal(0.2f, Get<SpriteRenderer>("Dot").color.a, 3);
		Assert.NotEqual(0f, Get<SpriteRenderer>("Dot").color.r + Get<SpriteRenderer>("Dot").color.g);
	}
}
