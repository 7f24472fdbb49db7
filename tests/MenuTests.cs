using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void StoredSoundOffMutesAtStart()
	{
		PlayerPrefs.SetInt("Sound", 1);
		Start(0);
		Assert.Equal(0, AudioListener.volume);
	}
}
