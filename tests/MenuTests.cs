/*
 * Builds the menu scene with Menu(), advances the clock with Run, and checks the intro timing, the
 * settings popup, the sound sources and the music through the state left on colliders, transforms,
 * audio sources and icons.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Scenes;

public class MenuTests : SceneTest
{
	// One icon of a settings pair shows and the other is hidden.
	static void Shown(GameObject shown, GameObject hidden)
	{
		Assert.True(shown.activeSelf);
		Assert.False(hidden.activeSelf);
	}

	[Fact]
	public void MenuIntroWakesThePlayButtonAndRunsItsLoops()
	{
		// Console output goes to a StringWriter so the runActions log line can be searched, and it
		// is put back before the asserts.
		var stdout = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		var menu = Menu();
		Run(1.46f);
		Console.SetOut(stdout);
		Assert.Contains("runActions: " + gameConfigs.MENU_page, log.ToString());
		Assert.Equal(BGSoundManager.Instance.Clips[0], BGSoundManager.Instance.audio.clip);
		Assert.True(BGSoundManager.Instance.audio.isPlaying);
		// The play button is still unclickable at 1.46 s and must be enabled by 1.56 s.
		Assert.False(menu.Play_Btn.collider2D.enabled);
		Run(0.1f);
		Assert.True(menu.Play_Btn.collider2D.enabled);

		// Sending the buttons out and back switches the collider at once, with no time run
		// between.
		menu.Menu_Btns_Go();
		Assert.False(menu.Play_Btn.collider2D.enabled);
		menu.Menu_Btns_Come();
		Assert.True(menu.Play_Btn.collider2D.enabled);

		// The pencil comes in by 3 s, goes out by 8 s and comes in again on the next cycle.
		var pencil = menu.Pencil_Char.transform;
		// This puts the clock at 3 s; 5 more reach 8 s, and 2.2 more reach 10.2 s.
		Run(1.44f);
		Assert.Equal(new Vector3(-3.6f, 0.66f, 0), pencil.position);
		Assert.Equal(65, pencil.eulerAngles.z);
		Run(5);
		Assert.Equal(new Vector3(3.95f, 0.66f, 0), pencil.position);
		Run(2.2f);
		Assert.Equal(new Vector3(-3.6f, 0.66f, 0), pencil.position);
	}

	[Fact]
	public void SettingsPopupComesAndGoes()
	{
		var menu = Menu();
		Run(0.1f);
		menu.Settings_PopUp_Come();
		Run(1);
		// One second brings the popup in with its background at full alpha; going out ends at y
		// -10 and alpha 0.
		Assert.Equal(new Vector3(-0.2f, 1.2f, 0), menu.Settings_PopUp.transform.position);
		Assert.Equal(1, menu.Settings_BG.GetComponent<Renderer>().material.color.a);
		menu.Settings_PopUp_Go();
		Run(1);
		Assert.Equal(-10, menu.Settings_PopUp.transform.position.y);
		Assert.Equal(0, menu.Settings_BG.GetComponent<Renderer>().material.color.a);
	}

	[Fact]
	public void SoundPlaysUnlessMutedOrPastTheClipsAndTheIconsFollow()
	{
		Menu();
		Run(0.02f);
		var player = RPlayer.obj;
		var icons = SettingController.obj;
		player.PlayClip(1, 0);
		Assert.Equal(player.soundclips[1], player.SOUNDSOURCE.clip);
		Assert.True(player.SOUNDSOURCE.isPlaying);
		player.PlaySource3Clip(2, 0);
		Assert.False(player.SOURCE3.isPlaying);

		player.DisableSounds();
		// With sounds off the clip is never assigned, so it stays null; the icons follow only
		// after a frame has run.
		player.PlaySource5Clip(0, 0);
		Assert.Null(player.SOURCE5.clip);
		Run(0.02f);
		Shown(icons.audio_off, icons.audio_on);
		player.EnableSounds();
		Run(0.02f);
		Shown(icons.audio_on, icons.audio_off);
	}

	[Fact]
	public void Source4LetsItsClipFinishBeforeTheNext()
	{
		Menu();
		var player = RPlayer.obj;
		player.PlaySource4Clip(0, 0);
		// Clip 0 is still playing, so this request is dropped; after 1.1 s it has ended and clip 1
		// is taken.
		player.PlaySource4Clip(1, 0);
		Assert.Equal(player.source4clips[0], player.SOURCE4.clip);
		Run(1.1f);
		player.PlaySource4Clip(1, 0);
		Assert.Equal(player.source4clips[1], player.SOURCE4.clip);
	}

	[Fact]
	public void MusicTurnsOffAndOnAndTheIconsFollow()
	{
		Menu();
		Run(0.02f);
		var player = RPlayer.obj;
		var icons = SettingController.obj;
		Assert.Equal(player.bg_music_clip, player.MUSICSOURCE.clip);
		Assert.True(player.MUSICSOURCE.isPlaying);
		Assert.True(icons.Music_on.activeSelf);

		player.DisableMusic();
		Run(0.02f);
		Assert.False(player.MUSICSOURCE.isPlaying);
		Shown(icons.Music_off, icons.Music_on);
		player.EnableMusic();
		Run(0.02f);
		Assert.True(player.MUSICSOURCE.isPlaying);
		Assert.True(icons.Music_on.activeSelf);
	}
}
