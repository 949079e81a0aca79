/*
 * Sets LoadingScene.SceneNumber to 7, loads "LoadingScene", and expects scene "7" one frame later,
 * with only the object marked DontDestroyOnLoad left.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LoadingTests
{
	[Fact]
	public void LoadingSceneOpensTheAskedIndexAndOnlyKeptObjectsStay()
	{
		Play.Open(() => Play.Make("kept", "left"));
		GameObject.DontDestroyOnLoad(Play.Find("kept"));
		LoadingScene.SceneNumber = 7;
		SceneManager.LoadScene("LoadingScene");
		Host.Step();
		Assert.Equal("LoadingScene", Host.SceneName);
		Host.Step();
		Assert.Equal("7", Host.SceneName);
		Assert.NotNull(Play.Find("kept"));
		Assert.Null(Play.Find("left"));
	}
}
