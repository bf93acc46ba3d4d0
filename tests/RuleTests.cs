/*
 * Checks the single rules that the job tests build on. These cover how each scene's timer decides
 * a win, how completion moves unlockedlevel and credits cash, the store's names and prices, which
 * missions and levels open, the jet's height limits and takeoff, and when Pause is refused. Each
 * test sets up its case directly, by placing the player, setting gameTime or Overtakes, or
 * invoking the controller's newcomplete. It then reads back the scene, PlayerPrefs and the log.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
	// Places by z with the AI jets held at 120, 60 and -80: -200 is 4th, 0 3rd, 100 2nd, 200 1st.
	[Theory]
	[InlineData("Scene1", -200, true)]
	[InlineData("Scene2", 0, true)]
	[InlineData("Scene3", 0, false)]
	[InlineData("Scene20", 100, false)]
	[InlineData("Scene20", 200, true)]
	public void Timer_ends_each_scene_by_its_rule(string scene, float z, bool won)
	{
		// Scene1 is won even from 4th, Scene2 from 3rd, Scene3 is lost in 3rd, and Scene20 is won
		// only in 1st. gameTime 0.3 ends the race within the 0.4 s wait, and player1 and gui.MFail
		// must always disagree.
		Game.Mission(scene);
		Game.Obj("Player").transform.position = new Vector3(0, 150, z);
		Game.Get<Timer>("Controller").gameTime = 0.3f;
		Game.Do("wait 0.4");
		Assert.True(Game.Active("Ender"));
		Assert.Equal(won, Game.Active("player1"));
		Assert.Equal(!won, gui.MFail);
	}

	[Fact]
	public void A_race_won_at_zero_stays_won_when_the_place_then_drops()
	{
		// The race is won at the moment the clock reaches zero. Dropping to last afterwards must
		// not turn it into a failure, and cash gets Scene2's 2500 once, with a single
		// interstitial.
		Game.Mission("Scene2");
		Game.Get<Timer>("Controller").gameTime = 0.3f;
		Game.Do("wait 0.4");
		Game.Obj("Player").transform.position = new Vector3(0, 150, -2000);
		Game.Do("wait 14");
		Assert.True(Game.Active("MC"));
		Assert.False(Game.Active("MF"));
		Assert.Equal(2500, PlayerPrefs.GetInt("cash"));
		Assert.Equal(1, Game.Count("ad: interstitial shown"));
	}

	[Fact]
	public void A_lost_race_credits_the_failure_reward_once_with_one_interstitial()
	{
		// A loss in Scene3 with one overtake pays no reward, only 200 for the overtake, credited
		// once: cash is 200 after 7.5 s, with one interstitial.
		Game.Mission("Scene3");
		Game.Get<PositioningSystem>("Controller").Overtakes = 1;
		Game.Obj("Player").transform.position = new Vector3(0, 150, -200);
		Game.Get<Timer>("Controller").gameTime = 0.3f;
		Game.Do("wait 7.5");
		Assert.True(Game.Active("MF"));
		Assert.Equal(200, PlayerPrefs.GetInt("cash"));
		Assert.Equal(1, Game.Count("ad: interstitial shown"));
	}

	[Fact]
	public void Completing_unlocks_the_next_mission_never_lowers_it_and_Scene10_ends_the_chain()
	{
		// Completing Scene9 with 9 unlocked raises the level to 10. Completing Scene2 with 5
		// unlocked leaves it at 5, and Next returns to Missions.
		Game.Mission("Scene9", "unlockedlevel=9");
		Game.Controller().Invoke("newcomplete", 0);
		Game.Do("wait 0.05");
		Assert.Equal(10, PlayerPrefs.GetInt("unlockedlevel"));
		Game.Mission("Scene2", "unlockedlevel=5");
		Game.Controller().Invoke("newcomplete", 0);
		Game.Do("wait 0.05; tap Next; wait 0.05");
		Assert.Equal(5, PlayerPrefs.GetInt("unlockedlevel"));
		Assert.Equal("Missions", Application.loadedLevelName);
		// Scene10 has no next mission, so Next shows MoreMissions and stays in Scene10.
		Game.Mission("Scene10", "unlockedlevel=10");
		Game.Controller().Invoke("newcomplete", 0);
		Game.Do("wait 0.05; tap Next; wait 0.05");
		Assert.True(Game.Active("MoreMissions"));
		Assert.Equal(10, PlayerPrefs.GetInt("unlockedlevel"));
		Assert.Equal("Scene10", Application.loadedLevelName);
	}

	[Fact]
	public void Rewards_differ_by_mission_and_later_missions_credit_the_overtakes()
	{
		// The completion rewards for Scene1 to Scene6, the last paying nothing. One overtake adds
		// 200, so Scene3 gives 4500 + 200 = 4700, both in cash and in CompleteTotal.
		int[] rewards = { 1000, 2500, 4500, 7000, 11000, 0 };
		for (int n = 1; n <= 6; n++)
		{
			Game.Mission("Scene" + n);
			Game.Get<PositioningSystem>("Controller").Overtakes = 1;
			Game.Controller().Invoke("newcomplete", 0);
			Game.Do("wait 0.05");
			Assert.Equal(rewards[n - 1] + 200, PlayerPrefs.GetInt("cash"));
			Assert.Equal("$" + (rewards[n - 1] + 200), Game.Text("CompleteTotal"));
		}
	}

	[Fact]
	public void Store_names_and_prices_every_jet_and_buys_only_with_enough_cash()
	{
		// The eleven jets in store order; f16 needs no purchase and has an empty price.
		string[] names = { "f16", "MIG21", "MIG25", "MIG29", "mirage", "f15", "rafale", "SU35", "typhoon", "f22", "f35" };
		string[] prices = { "", "$12000", "$26000", "$48000", "$75000", "$98000", "$125000", "$160000", "$195000", "$235000", "$285000" };
		Game.Begin("store", "cash=11999");
		// Each round checks the jet and then taps Next, so the eleven taps wrap back to f16. The
		// next tap reaches MIG21 at 12000, one more than the cash.
		for (int i = 0; i < 11; i++)
		{
			Assert.Equal(names[i], Game.Text("JetName"));
			Assert.Equal(prices[i], Game.Text("JetPrice"));
			Game.Do("tap Next");
		}
		Game.Do("tap Next; tap Buy");
		Assert.True(Game.Active("PurchaseBundle"));
		Assert.Equal(11999, PlayerPrefs.GetInt("cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("mig21"));
		// Exactly 12000 is enough: the purchase leaves 0 and saves mig21.
		PlayerPrefs.SetInt("cash", 12000);
		Game.Do("tap Close; tap Buy");
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("mig21"));
	}

	[Fact]
	public void Missions_open_up_to_the_unlocked_level_and_a_new_game_has_one()
	{
		Game.Begin("Missions", "unlockedlevel=3");
		Game.Do("tap Mission3");
		Assert.True(Game.Active("Next"));
		Game.Do("tap Mission4");
		Assert.True(Game.Active("Locked"));
		// A new game saves unlockedlevel 1 and rings Mission1, and only Mission1 can be started.
		Game.Begin("Missions");
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedlevel"));
		Assert.True(Game.Active("Ring1"));
		Game.Do("tap Mission2");
		Assert.False(Game.Active("Next"));
		Game.Do("tap Mission1");
		Assert.True(Game.Active("Next"));
	}

	[Fact]
	public void Levels_open_only_the_first_on_a_new_game_and_all_stars_past_five()
	{
		// On a new game only Level1 opens, with Image1 shown, no Lock and no star. With 6
		// unlocked, Level5 opens and Star5 and its background show, the saved star1 of 0.5 becomes
		// Star1's fill, and Level5 shows no Image1.
		Game.Begin("Levels");
		Assert.False(Game.Get<Button>("Level2").enabled);
		Assert.True(Game.Obj("Level1/Image1").activeSelf);
		Assert.False(Game.Get<Image>("Level1/Lock").enabled);
		Assert.False(Game.Active("Star1"));
		Game.Begin("Levels", "unlockedlevel=6 star1=0.5");
		Assert.True(Game.Get<Button>("Level5").enabled);
		Assert.True(Game.Active("Star5"));
		Assert.True(Game.Active("Star5bg"));
		Assert.Equal(0.5f, Game.Get<Image>("Star1").fillAmount);
		Assert.False(Game.Obj("Level5").transform.FindChild("Image1").gameObject.activeSelf);
	}

	[Fact]
	public void Jet_keeps_between_floor_and_ceiling_takes_off_past_400_and_lifts_gear_only_in_the_air()
	{
		Game.Mission("Scene1");
		Transform player = Game.Obj("Player").transform;
		JetController jet = Game.Get<JetController>("Player");
		// Height is kept between 40.1 and 599.9: y 10 is lifted to 40.1 and y 700 brought down to
		// 599.9 within one short wait.
		player.position = new Vector3(0, 10, 0);
		Game.Do("wait 0.02");
		Assert.Equal(40.1f, player.position.y, 2);
		player.position = new Vector3(0, 700, 0);
		Game.Do("wait 0.02");
		Assert.Equal(599.9f, player.position.y, 2);
		// While Landed, the floor does not apply, so y 10 is kept. Gear then neither raises the
		// gear nor plays its sound, and Brks shows.
		JetController.Landed = true;
		player.position = new Vector3(0, 10, 0);
		Game.Do("tap Gear; wait 1.1");
		Assert.Equal(10, player.position.y, 2);
		Assert.True(Game.Active("LandGear"));
		Assert.False(Game.Get<AudioSource>("LandingGearSound").isPlaying);
		Assert.True(Game.Active("Brks"));
		// Full throttle from sp 399.9 passes 400 and takes off, which clears Landed and hides
		// Brks.
		jet.sp = 399.9f;
		Game.Do("slide Throttle 1; wait 0.1");
		Assert.False(JetController.Landed);
		Assert.False(Game.Active("Brks"));
	}

	[Fact]
	public void Pause_is_refused_once_a_result_is_set_or_shown()
	{
		Game.Mission("Scene1");
		// Pause is refused while gui.MFail is set, while MC shows, and after the timer has ended
		// the race, even when asked for by Escape.
		gui.MFail = true;
		Game.Do("tap Pause");
		Assert.False(Game.Active("PauseMenu"));
		gui.MFail = false;
		Game.Obj("MC").SetActive(true);
		Game.Do("tap Pause");
		Assert.False(Game.Active("PauseMenu"));
		Game.Mission("Scene1");
		Game.Get<Timer>("Controller").gameTime = 0.3f;
		Game.Do("wait 0.4; key Escape; wait 1");
		Assert.False(Game.Active("PauseMenu"));
	}
}
