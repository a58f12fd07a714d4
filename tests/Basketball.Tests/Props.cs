using UnityEngine;
using Xunit;

public class Props {
	public Props () { Host.Reset(); }

	[Fact]
	public void BouncinessFieldIsAppliedToTheCollidersMaterial () {
		GameObject ball = new GameObject("Ball");
		ball.AddComponent<Collider>();
		ball.AddComponent<HowBouncy>().bounciness = 0.8f;
		Host.Frame();
		Assert.Equal(0.8f, ((Collider)ball.GetComponent(typeof(Collider))).material.bounciness);
	}
}
