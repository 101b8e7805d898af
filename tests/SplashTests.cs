/*
 * Checks that the splash logo fades in to alpha 0.4 by 0.06 seconds and that the menu loads
 * between 1.96 and 2.06 seconds, or at once on a tap.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SplashTests
	{
		[Fact]
		public void LogoFadesInThenTheMenuLoadsAfterTwoSecondsOrAtOnceOnATap()
		{
			var session = new Session("wait 0.06");
			Assert.Equal(0.4f, Session.Find("Logo").GetComponent<GUITexture>().color.a, 3);
			session.Do("wait 1.9");
			Assert.Equal("Splash", Engine.LoadedLevel);
			Assert.Contains("level loaded: MainMenu", session.Do("wait 0.1"));

			new Session("wait 0.1", "tap");
			Assert.Equal("MainMenu", Engine.LoadedLevel);
		}
	}
}
