/*
 * Plays each job end to end. A test opens a scene with Game.Begin, or with Game.Mission for the
 * SceneN levels, passing saved settings as space-separated key=value pairs. It then drives the
 * scene with Game.Do scripts of semicolon-separated steps such as tap, key, axis, touch, slide and
 * wait. The checks read the live scene back through Game.Obj, Game.Active, Game.Get and Game.Text,
 * the saved values in PlayerPrefs and the log in Game.Lines. Where a value must be watched on
 * every frame rather than after a wait, the test calls EngineHost.Step itself in a loop. Several
 * tests begin a second scene part way, because taps like Play or Levels leave the first one.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of shared/jobs.md, played through the scenes that the start builds.
/// </summary>
public class JobTests
{
	[Fact]
	public void Splash_grows_its_bar_and_opens_menu2_then_MenuFinal()
	{
		// At 3.4 s the bar's x scale is still exactly 1, and from then on every frame is watched
		// until Splash is left.
		Game.Begin("Splash");
		Game.Do("wait 3.4");
		Assert.Equal(1, Game.Obj("Bar").transform.localScale.x);
		Transform bar = Game.Obj("Bar").transform;
		float widest = 0;
		while (Application.loadedLevelName == "Splash")
		{
			EngineHost.Step();
			// Clamp with the running widest as its lower bound works as a running maximum capped
			// at 9. After a widest of 1.8, a scale of 1.5 keeps 1.8, while 2.0 raises it to 2.0.
			widest = Mathf.Clamp(bar.localScale.x, widest, 9);
		}
		// The third argument rounds both values to 2 decimals, so the peak must be 1.8 to within
		// that rounding.
		Assert.Equal(1.8f, widest, 2);
		// menu2 is expected 3.9 s after Splash is left, and MenuFinal within the next 0.2 s.
		Game.Do("wait 3.9");
		Assert.Equal("menu2", Application.loadedLevelName);
		Game.Do("wait 0.2");
		Assert.Equal("MenuFinal", Application.loadedLevelName);
	}

	[Fact]
	public void Main_menu_shows_the_saved_jet_toggles_the_free_view_and_opens_scenes()
	{
		// helinum=3 shows Jet4, so the saved index counts from 0 while the jet objects are
		// numbered from 1. The store test shows the same thing, with index 0 (f16) showing Jet1.
		Game.Begin("MenuFinal", "helinum=3");
		Assert.True(Game.Active("Jet4"));
		Assert.False(Game.Active("Jet1"));
		// The first View tap hides Play and enables camRot, and the Horizontal axis then moves the
		// camera sideways. A second tap must bring Levels back and disable camRot again.
		Game.Do("tap View; wait 0.1");
		Assert.False(Game.Active("Play"));
		Assert.True(Game.Get<camRot>("Main Camera").enabled);
		Vector3 before = Game.Obj("Main Camera").transform.position;
		Game.Do("axis Horizontal 1; wait 0.5; axis Horizontal 0");
		Assert.NotEqual(before.x, Game.Obj("Main Camera").transform.position.x);
		Game.Do("tap View; wait 0.1");
		Assert.True(Game.Active("Levels"));
		Assert.False(Game.Get<camRot>("Main Camera").enabled);
		Game.Do("tap Levels; wait 0.1");
		Assert.Equal("Levels", Application.loadedLevelName);
		// Tapping Levels has left MenuFinal, so the scene is begun again to check where Play
		// leads.
		Game.Begin("MenuFinal");
		Game.Do("tap Play; wait 0.1");
		Assert.Equal("store", Application.loadedLevelName);
	}

	[Fact]
	public void Level_select_follows_the_saved_progress()
	{
		// With unlockedlevel=3, levels 1 to 3 open and level 4 does not. Image1 marks only the
		// highest open level, so Level3 shows it and Level1 does not. Stars show only below that
		// level, so Star2 shows and Star3 does not.
		Game.Begin("Levels", "unlockedlevel=3");
		Transform level3 = Game.Obj("Level3").transform;
		Assert.True(Game.Get<Button>("Level3").enabled);
		Assert.False(Game.Get<Button>("Level4").enabled);
		Assert.False(level3.FindChild("Lock").GetComponent<Image>().enabled);
		Assert.True(level3.FindChild("Text").GetComponent<Text>().enabled);
		Assert.True(level3.FindChild("Image1").gameObject.activeSelf);
		Assert.False(Game.Obj("Level1").transform.FindChild("Image1").gameObject.activeSelf);
		Assert.True(Game.Active("Star2"));
		Assert.False(Game.Active("Star3"));
		// A tap on a disabled button must leave the line checked below in the log and change
		// nothing. Escape from Levels then opens store.
		Game.Do("tap Level4; key Escape; wait 0.1");
		Assert.Contains("button Level4 is not enabled", Game.Lines);
		Assert.Equal("store", Application.loadedLevelName);
	}

	[Fact]
	public void Store_steps_through_jets_buys_with_cash_and_opens_Missions()
	{
		// helinum=10 opens the store on f35, the last of the eleven jets. Its price is above the
		// 30000 cash, so Buy shows and Play does not.
		Game.Begin("store", "helinum=10 cash=30000");
		Assert.Equal("f35", Game.Text("JetName"));
		Assert.Equal("$285000", Game.Text("JetPrice"));
		Assert.True(Game.Active("Buy"));
		Assert.False(Game.Active("Play"));
		// Buying without enough cash opens PurchaseBundle and hides Next until Close is tapped.
		Game.Do("tap Buy");
		Assert.True(Game.Active("PurchaseBundle"));
		Assert.False(Game.Active("Next"));
		// Next from index 10 wraps to index 0, f16, which needs no purchase: Jet1 shows, Jet11
		// hides and Play replaces Buy.
		Game.Do("tap Close; tap Next; wait 0.05");
		Assert.Equal("f16", Game.Text("JetName"));
		Assert.True(Game.Active("Jet1"));
		Assert.False(Game.Active("Jet11"));
		Assert.True(Game.Active("Play"));
		// Key N and one Next tap step twice, f16 to MIG21 to MIG25, and the shown index is saved
		// as helinum 2.
		Game.Do("key N; wait 0.05; tap Next");
		Assert.Equal("MIG25", Game.Text("JetName"));
		Assert.Equal(2, PlayerPrefs.GetInt("helinum"));
		// MIG25 costs 26000, so 30000 cash leaves $4000, and mig25 is saved as 1.
		Game.Do("tap Buy");
		Assert.Equal("$4000", Game.Text("Cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("mig25"));
		Assert.Equal(4, PlayerPrefs.GetInt("boosts"));
		Assert.True(Game.Active("Play"));
		Assert.False(Game.Active("Buy"));
		// Three Previous taps step from 2 to 1, then 0, then wrap to 10, back to f35.
		Game.Do("tap Previous; tap Previous; tap Previous");
		Assert.Equal("f35", Game.Text("JetName"));
		// With $4000 the f35 purchase fails again, and Escape must close PurchaseBundle rather
		// than leave the store.
		Game.Do("tap Buy; key Escape; wait 0.05");
		Assert.False(Game.Active("PurchaseBundle"));
		Assert.Equal("store", Application.loadedLevelName);
		// Next wraps to f16, whose Play opens Missions. A fresh store then shows that Escape with
		// no popup open goes to MenuFinal.
		Game.Do("tap Next; tap Play; wait 0.05");
		Assert.Equal("Missions", Application.loadedLevelName);
		Game.Begin("store");
		Game.Do("key Escape; wait 0.05");
		Assert.Equal("MenuFinal", Application.loadedLevelName);
	}

	[Fact]
	public void Mission_select_preselects_locks_and_loads_the_mission()
	{
		// With unlockedlevel=3, the highest open mission is ringed on arrival and the large native
		// ad is logged as shown.
		Game.Begin("Missions", "unlockedlevel=3");
		Assert.True(Game.Active("Ring3"));
		Assert.Contains("ad: large-native shown", Game.Lines);
		Game.Do("wait 1");
		Assert.StartsWith("- Acc", Game.Text("Description"));
		// Selecting a mission above the unlocked level moves the ring but shows Locked and hides
		// Next, so the mission cannot be started.
		Game.Do("tap Mission4");
		Assert.True(Game.Active("Ring4"));
		Assert.False(Game.Active("Ring3"));
		Assert.True(Game.Active("Locked"));
		Assert.False(Game.Active("Next"));
		// Mission2 is open, so Next returns. Sliding Pages to 0.25 must leave Mission8 active.
		Game.Do("tap Mission2; slide Pages 0.25");
		Assert.True(Game.Active("Mission8"));
		// Loading is staged. At 0.9 s the loading canvas shows and the native ad is hidden, but no
		// interstitial has appeared yet. At 1.1 s the interstitial is shown, and about 3 s after
		// the tap Scene2 is loaded for Mission2.
		Game.Do("tap Next; wait 0.9");
		Assert.True(Game.Active("LoadingCanvas"));
		Assert.Contains("ad: large-native hidden", Game.Lines);
		Assert.DoesNotContain("ad: interstitial shown", Game.Lines);
		Game.Do("wait 0.2");
		Assert.Contains("ad: interstitial shown", Game.Lines);
		Game.Do("wait 2");
		Assert.Equal("Scene2", Application.loadedLevelName);
		Game.Begin("Missions");
		// Escape, Play and Play lead from Missions through MenuFinal and store back to Missions.
		// After that return only one object tagged music may exist, so loading Missions again must
		// not double it.
		Game.Do("key Escape; wait 0.1; tap Play; wait 0.1; tap Play; wait 0.1");
		Assert.Equal("Missions", Application.loadedLevelName);
		Assert.Single(GameObject.FindGameObjectsWithTag("music"));
		Game.Do("tap Back; wait 0.1");
		Assert.Equal("MenuFinal", Application.loadedLevelName);
		Assert.Equal(2, Game.Count("ad: large-native hidden"));
	}

	[Fact]
	public void Calibration_takes_the_current_tilt_as_neutral_and_the_tilt_steers_on_Android()
	{
		// Calibrate takes the current tilt (0.5, 0, -1) as neutral, so 1.1 s later the player's
		// roll is 0 even though the device is tilted.
		Game.Begin("Scene1");
		Game.Do("platform Android; tilt 0.5 0 -1; tap Calibrate; wait 1.1");
		Assert.Equal(0, Game.Obj("Player").transform.eulerAngles.z, 1);
		// Raising the x tilt to 1 then steers relative to that neutral. eulerAngles runs from 0 to
		// 360, so a roll between -90 and -10 degrees reads as 270 to 350.
		Game.Do("tilt 1 0 -1; wait 1");
		Assert.InRange(Game.Obj("Player").transform.eulerAngles.z, 270, 350);
		// Pausing and resuming clears the calibration back to zero.
		Game.Do("tap Pause; wait 1; tap Resume");
		Assert.Equal(Vector3.zero, AccelerometerCalibrator.CalliberatedInput);
	}

	[Fact]
	public void Player_flies_by_keys_and_throttle_with_its_surfaces_and_readouts()
	{
		// Full throttle is held with both axes for 3 s. From the start at (0, 150, 0), the jet
		// must have moved over 100 units and turned its heading at least 30 degrees either way.
		Game.Mission("Scene1");
		Game.Do("slide Throttle 1; axis Horizontal 1; axis Vertical 1; wait 3");
		JetController jet = Game.Get<JetController>("Player");
		Transform player = Game.Obj("Player").transform;
		Assert.InRange(jet.sp, 300, 800);
		Assert.True(Vector3.Distance(player.position, new Vector3(0, 150, 0)) > 100);
		Assert.InRange(player.eulerAngles.y, 30, 330);
		// The control surfaces are checked in their own local angles, where 320 to 340 means -40
		// to -20 degrees after the 0 to 360 wrap.
		Assert.InRange(Game.Obj("LeftAileron").transform.localEulerAngles.x, 30, 45);
		Assert.InRange(Game.Obj("Tail").transform.localEulerAngles.x, 320, 340);
		Assert.InRange(Game.Obj("Rudder2").transform.localEulerAngles.y, 320, 340);
		Assert.True(Game.Get<Rigidbody>("Player").drag > 30);
		// Readouts show whole numbers with a tab before the unit. The height adds 300 to the world
		// y as ints before the string is joined, so y 150 reads "450\tft".
		Assert.Equal((int)jet.sp + "\tKN", Game.Text("Speed"));
		Assert.Equal((int)player.position.y + 300 + "\tft", Game.Text("Height"));
	}

	[Fact]
	public void Jet_controls_move_the_gear_brake_on_the_ground_and_roll()
	{
		Game.Mission("Scene1");
		// LandGear shows with its sound playing at 0.5 s and is hidden again by 1.1 s.
		Game.Do("tap Gear; wait 0.5");
		Assert.True(Game.Get<AudioSource>("LandingGearSound").isPlaying);
		Assert.True(Game.Active("LandGear"));
		Game.Do("wait 0.6");
		Assert.False(Game.Active("LandGear"));
		// A second Gear tap shows the front tyre with its FrontWheel clip at speed -1, so the clip
		// runs backwards.
		Game.Do("tap Gear");
		Assert.True(Game.Active("Ftire"));
		Assert.Equal(-1, Game.Get<Animation>("Ftire")["FrontWheel"].speed);
		// Holding RollLeft for 2 s rolls to 80 to 90 degrees. RollRight for 3 s then goes through
		// level to -80 to -90, which eulerAngles reads as 270 to 280.
		Game.Do("press RollLeft; wait 2");
		Assert.InRange(Game.Obj("Player").transform.eulerAngles.z, 80, 90);
		Game.Do("release RollLeft; press RollRight; wait 3");
		Assert.InRange(Game.Obj("Player").transform.eulerAngles.z, 270, 280);
		// Holding G, and also a touch dragged 20 pixels, each set the Multiroling animator flag
		// while held; free and lift clear it.
		Game.Do("release RollRight; hold G; wait 0.1");
		Animator f16 = Game.Get<Animator>("F16");
		Assert.True(f16.GetBool("Multiroling"));
		Game.Do("free G; wait 0.05");
		Assert.False(f16.GetBool("Multiroling"));
		Game.Do("touch 100 300; wait 0.05; touch 120 300; wait 0.02");
		Assert.True(f16.GetBool("Multiroling"));
		Game.Do("lift; wait 0.05");
		Assert.False(f16.GetBool("Multiroling"));
		// Landed is set on the class, not on the player's JetController. With it set, 1 s of Brake
		// must bring sp from 300 into 150 to 250 and show Brks.
		JetController.Landed = true;
		Game.Get<JetController>("Player").sp = 300;
		Game.Do("press Brake; wait 1; release Brake");
		Assert.InRange(Game.Get<JetController>("Player").sp, 150, 250);
		Assert.True(Game.Active("Brks"));
	}

	[Fact]
	public void Touches_reach_the_handlers_and_the_joystick()
	{
		Game.Mission("Scene1");
		// A touch at (1775, 250) must move the joystick to x 0.5, to 3 decimals, and lifting
		// returns it to 0.
		Game.Do("touch 1775 250; wait 0.05");
		Assert.Equal(0.5f, Game.Get<Joystick>("Joystick").position.x, 3);
		Game.Do("lift; wait 0.05");
		Assert.Equal(0, Game.Get<Joystick>("Joystick").position.x);
		// A touch held at (100, 300) sets Multiroling, and cancelling the touch clears it just as
		// a lift does.
		Game.Do("touch 100 300; wait 0.1");
		Assert.True(Game.Get<Animator>("F16").GetBool("Multiroling"));
		Game.Do("cancel; wait 0.05");
		Assert.False(Game.Get<Animator>("F16").GetBool("Multiroling"));
	}

	[Fact]
	public void Box_bound_jet_stays_in_its_box_and_rolls_by_itself()
	{
		Game.Begin("Tutorial");
		Game.Get<ToturialScene>("Tutorial").enabled = false;
		// After 5 s of right and down, the trainer is pinned at the box edge: local x 100, y
		// 149.9, z 0. Reversing the horizontal input pins it at x -100, so the box spans 200 in x.
		Game.Do("axis Horizontal 1; axis Vertical -1; wait 5");
		Transform trainer = Game.Obj("Trainer").transform;
		Assert.Equal(100, trainer.localPosition.x);
		Assert.Equal(149.9f, trainer.localPosition.y, 3);
		Assert.Equal(0, trainer.localPosition.z);
		Game.Do("axis Horizontal -1; axis Vertical 0; wait 4");
		Assert.Equal(-100, trainer.localPosition.x);
		Animator model = Game.Get<Animator>("Model");
		// Left alone, the model starts one of its two rolls within 3.2 s more and has finished it
		// 3 s after that.
		Game.Do("wait 3.2");
		Assert.True(model.GetBool("Multiroling") || model.GetBool("MultirolingN"));
		Game.Do("wait 3");
		Assert.False(model.GetBool("Multiroling") || model.GetBool("MultirolingN"));
		// A Multiroling flag set by hand is cleared about 1.6 s after a tap.
		model.SetBool("Multiroling", true);
		Game.Do("touch 500 500; wait 0.05; lift; wait 1.6");
		Assert.False(model.GetBool("Multiroling"));
	}

	[Fact]
	public void AI_jets_speed_up_when_clear_and_climb_or_turn_away_from_obstacles()
	{
		Game.Begin("Scene1");
		Game.Do("tap Calibrate; wait 0.3");
		// At the start only the first two probes warn, one on its left and one on its right; the
		// third sees nothing.
		PositionFollow[] probes = Enumerable.Range(1, 3).Select(n => Game.Get<PositionFollow>("EnemyProbe" + n)).ToArray();
		Assert.True(probes[0].LeftWarning && probes[1].RightWarning && !probes[2].LeftWarning && !probes[2].RightWarning);
		// Each warned jet turns away from its side. Enemy1 yaws right by 5 to 42 degrees, and
		// Enemy2 left by the same amount, which reads 318 to 355. The clear third jet must be more
		// than 10 faster than the first.
		Assert.InRange(Game.Obj("Enemy1").transform.eulerAngles.y, 5, 42);
		Assert.InRange(Game.Obj("Enemy2").transform.eulerAngles.y, 318, 355);
		Assert.True(probes[2].sp > probes[0].sp + 10);
		// pillarYaw and bridgeHeight start at 0, so a jet that only turned left near the pillars
		// would keep 0 and fail the 25 to 42 range. lowest starts at 999 so that the first frame's
		// Min always takes a real height.
		float[] pillarYaw = new float[3], bridgeHeight = new float[3], lowest = { 999, 999, 999 };
		// Frames are stepped one at a time until every jet has passed z 3100. Each frame records
		// the largest yaw in the pillar stretch (z 1200 to 1500), the greatest height at the
		// bridge (z 2700 to 3015) and the lowest height anywhere.
		while (probes.Any(p => p.jet.transform.position.z < 3100))
		{
			EngineHost.Step();
			for (int k = 0; k < 3; k++)
			{
				Transform jet = probes[k].jet.transform;
				float z = jet.position.z;
				if (z > 1200 && z < 1500)
				{
					// Adding 180, taking the remainder by 360 and subtracting 180 maps 0 to 360
					// onto -180 to 180. For example, 350 becomes 530 % 360 - 180 = -10, while 30
					// stays 30.
					pillarYaw[k] = System.Math.Max(pillarYaw[k], (jet.eulerAngles.y + 180) % 360 - 180);
				}
				if (z > 2700 && z < 3015)
				{
					bridgeHeight[k] = System.Math.Max(bridgeHeight[k], jet.position.y);
				}
				lowest[k] = System.Math.Min(lowest[k], jet.position.y);
			}
		}
		Assert.All(pillarYaw, yaw => Assert.InRange(yaw, 25, 42));
		Assert.All(bridgeHeight, y => Assert.InRange(y, 180, 250));
		Assert.All(lowest, y => Assert.InRange(y, 130, 150));
		Game.Begin("Scene1");
		// With RightWall gone, Enemy3 must reach an x between 20 and 450 within 3 s.
		Game.Obj("RightWall").SetActive(false);
		Game.Do("tap Calibrate; wait 3");
		Assert.InRange(Game.Obj("Enemy3").transform.position.x, 20, 450);
	}

	[Fact]
	public void Race_place_follows_z_counts_overtakes_and_drops_destroyed_jets()
	{
		// The player starts 3rd at z 0. Moved to z 100, it passes one AI jet, so the place becomes
		// 2 and one overtake is counted.
		Game.Mission("Scene1");
		Game.Do("wait 0.05");
		PositioningSystem race = Game.Get<PositioningSystem>("Controller");
		Assert.Equal("3", Game.Text("Place"));
		Game.Obj("Player").transform.position = new Vector3(0, 150, 100);
		Game.Do("wait 0.05");
		Assert.Equal("2", Game.Text("Place"));
		Assert.Equal(1, race.Overtakes);
		// Enemy1 was the only jet still ahead. Destroying it drops it from Jets and counts as an
		// overtake, so the player is 1st with Overtakes at 2.
		Object.Destroy(Game.Obj("Enemy1"));
		Game.Do("wait 0.05");
		Assert.Equal(3, race.Jets.Length);
		Assert.Equal("1", Game.Text("Place"));
		Assert.Equal(2, race.Overtakes);
		// With the player destroyed too, only Enemy2 may remain tracked, and no exception may be
		// logged.
		Object.Destroy(Game.Obj("Enemy3"));
		Object.Destroy(Game.Obj("Player"));
		Game.Do("wait 0.05");
		Assert.Equal(new[] { "Enemy2" }, race.Jets.Select(j => j.name));
		Assert.DoesNotContain(Game.Lines, l => l.Contains("Exception"));
	}

	[Fact]
	public void Countdown_shows_minutes_seconds_hundredths_and_ends_the_mission()
	{
		// After 15.5 s the clock reads 01:14.50, that is 74.5 s, matching a Scene2 start of 90 -
		// 15.5.
		Game.Mission("Scene2");
		Game.Do("wait 15.5");
		Assert.Equal(new[] { "01", "14", "50" }, new[] { Game.Text("Mins"), Game.Text("Secs"), Game.Text("Hundredths") });
		// Setting gameTime to 16 must run the clock out within 0.6 s, showing 00 seconds along
		// with Ender and player1.
		Game.Get<Timer>("Controller").gameTime = 16;
		Game.Do("wait 0.6");
		Assert.Equal("00", Game.Text("Secs"));
		Assert.True(Game.Active("Ender"));
		Assert.True(Game.Active("player1"));
	}

	[Fact]
	public void Mission_flow_calibrates_once_pauses_completes_and_fails()
	{
		Game.Begin("Missions");
		// About 3 s after Next, the mission has loaded without the music object and holds at
		// timeScale 0 on the Calibration panel.
		Game.Do("tap Next; wait 3.1");
		Assert.Empty(GameObject.FindGameObjectsWithTag("music"));
		Assert.True(Game.Active("Calibration"));
		Assert.Equal(0, Time.timeScale);
		// 0.4 s after Pause the menu is up with time still at 1, and 0.2 s later time has stopped.
		// The first Escape leaves the menu up and the second closes it.
		Game.Do("tap Calibrate; tap Pause; wait 0.4");
		Assert.True(Game.Active("PauseMenu"));
		Assert.False(Game.Active("TopBar"));
		Assert.Equal(1, Time.timeScale);
		Game.Do("key Escape; wait 0.2");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.Active("PauseMenu"));
		Game.Do("key Escape; wait 0.1");
		Assert.False(Game.Active("PauseMenu"));
		// Resume restores timeScale 1 whether tapped early, at 0.1 s, or after the stop at 0.6 s;
		// Pause followed by Escape does the same.
		Game.Do("tap Pause; wait 0.1; tap Resume; wait 1");
		Assert.Equal(1, Time.timeScale);
		Game.Do("tap Pause; wait 0.6; tap Resume; tap Pause; wait 0.1; key Escape; wait 1");
		Assert.Equal(1, Time.timeScale);
		// After Replay the Calibration panel does not return.
		Game.Do("tap Pause; wait 0.6; tap Replay; wait 0.1");
		Assert.False(Game.Active("Calibration"));
		// With gameTime 1, 14 s later MC shows with time stopped, Ender2 shows, and unlockedlevel
		// rises from 1 to 2.
		Game.Get<Timer>("Controller").gameTime = 1;
		Game.Do("wait 14");
		Assert.True(Game.Active("MC"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.Active("Ender2"));
		Assert.Equal(2, PlayerPrefs.GetInt("unlockedlevel"));
		Game.Do("tap Next; wait 0.1");
		Assert.Equal("Missions", Application.loadedLevelName);
		Game.Do("tap Next; wait 3.1");
		// Destroying the player brings up MF with a delay: it is not shown 2.4 s later but is by
		// 2.6 s.
		Object.Destroy(Game.Obj("Player"));
		Game.Do("wait 2.4");
		Assert.False(Game.Active("MF"));
		Game.Do("wait 0.2");
		Assert.True(Game.Active("MF"));
		Game.Do("tap Menu; wait 0.1");
		Assert.Equal("MenuFinal", Application.loadedLevelName);
	}

	[Fact]
	public void Rewards_fill_the_panels_and_the_saved_cash()
	{
		// Each overtake is worth 200, so two give $400 on every panel. The pause panel shows a "$
		// 0" reward, with a space that the totals lack.
		Game.Mission("Scene3", "cash=100");
		Game.Get<PositioningSystem>("Controller").Overtakes = 2;
		Game.Do("tap Pause; wait 0.1");
		Assert.Equal(new[] { "$ 0", "$400", "$400" }, new[] { Game.Text("PauseReward"), Game.Text("PauseOvertakes"), Game.Text("PauseTotal") });
		// Scene3's completion reward is 4500, so the total is 4500 + 400 = 4900.
		Game.Controller().Invoke("newcomplete", 0);
		Game.Do("tap Resume; wait 0.1");
		Assert.Equal(new[] { "$ 4500", "$400", "$4900" }, new[] { Game.Text("CompleteReward"), Game.Text("CompleteOvertakes"), Game.Text("CompleteTotal") });
		Assert.Equal(5400, PlayerPrefs.GetInt("cash"));
		// The failure panel shows no reward and the overtakes again, and saved cash rises by
		// exactly that $400, from 5400 to 5800.
		Game.Controller().Invoke("StopTime", 0);
		Game.Do("wait 0.1");
		Assert.Equal(new[] { "$ 0", "$400", "$400" }, new[] { Game.Text("FailReward"), Game.Text("FailOvertakes"), Game.Text("FailTotal") });
		Assert.Equal(5800, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void Health_bar_and_smoke_follow_the_hit_points()
	{
		Game.Mission("Scene1");
		Game.Do("wait 0.05");
		// HP 80 fills the bar to 0.8. The smoke is still off at 80 and comes on at 70.
		Game.Get<DamageManager>("Player").HP = 80;
		Game.Do("wait 0.05");
		Assert.Equal(0.8f, Game.Get<Image>("Health").fillAmount, 3);
		Assert.False(Game.Active("Smoke"));
		Game.Get<DamageManager>("Player").HP = 70;
		Game.Do("wait 0.05");
		Assert.True(Game.Active("Smoke"));
	}

	[Fact]
	public void Radar_is_off_while_the_pause_menu_shows()
	{
		Game.Mission("Scene1");
		// The radar is disabled while paused and enabled again on Resume.
		Game.Do("tap Pause; wait 0.1");
		Assert.False(Game.Get<RadarSystem>("Player").enabled);
		Game.Do("tap Resume; wait 0.1");
		Assert.True(Game.Get<RadarSystem>("Player").enabled);
	}

	[Fact]
	public void Weapons_bomb_the_ground_fire_on_space_and_missiles_destroy_targets()
	{
		Game.Mission("Scene1");
		// Within 4 s the bombs have hit: a collision is logged, Cube1 and Cube3 are gone and Cube2
		// remains. Assert.False takes each GameObject through its bool conversion, which is false
		// for a destroyed or absent object.
		Game.Do("wait 4");
		Assert.Contains("collision", Game.Lines);
		Assert.False(Game.Obj("Cube1"));
		Assert.False(Game.Obj("Cube3"));
		Assert.True(Game.Obj("Cube2"));
		// Cube2 is placed 60 units ahead of the player so that a short Space press hits it within
		// 0.65 s.
		Game.Obj("Cube2").transform.position = Game.Obj("Player").transform.position + new Vector3(0, 0, 60);
		Game.Do("hold Space; wait 0.05; free Space; wait 0.6");
		Assert.False(Game.Obj("Cube2"));
		// A 0.1 s press fires a burst: 6 to 9 missiles fly above y 100 after 0.5 s, none remain
		// 2.6 s later, and an explosion is left above y 100.
		Game.Do("hold Space; wait 0.1; free Space; wait 0.5");
		int flying = EngineHost.Objects.Count(o => o.name == "Missile" && o.transform.position.y > 100);
		Assert.InRange(flying, 6, 9);
		Game.Do("wait 2.6");
		Assert.Equal(0, EngineHost.Objects.Count(o => o.name == "Missile" && o.transform.position.y > 100));
		Assert.Contains(EngineHost.Objects, o => o.name == "Explosion" && o.transform.position.y > 100);
	}

	[Fact]
	public void Cameras_follow_their_targets_and_keep_the_aspect()
	{
		Game.Begin("Scene1");
		Game.Do("tap Calibrate; slide Throttle 1; wait 2");
		Transform helper = Game.Obj("CamHelper").transform;
		Transform camera = Game.Obj("Main Camera").transform;
		// The main camera must sit within 0.01 of the point that lies distance units behind
		// CamHelper along its forward.
		Assert.True(Vector3.Distance(helper.position - helper.forward * Game.Get<SmoothFollowBB>("Main Camera").distance, camera.position) < 0.01f);
		// A 2160 x 1080 screen has a 2:1 aspect, and the viewport keeps 16:9 by using (16/9) / 2 =
		// 0.889 of the width.
		Game.Do("tap Pause; wait 0.6; screen 2160 1080; tap Replay; wait 0.05");
		Assert.Equal(0.889f, Game.Get<Camera>("Main Camera").rect.width, 3);
		// On a 1024 x 768 screen (4:3), 16:9 fills (4/3) / (16/9) = 0.75 of the height, leaving
		// bars of 0.125 above and below.
		Game.Do("tap Pause; wait 0.6; screen 1024 768; tap Replay; wait 0.05");
		Assert.Equal(0.125f, Game.Get<Camera>("Main Camera").rect.y, 3);
		// In the tutorial, the main camera trails at least 1 unit short of the trainer's x, the
		// turn camera banks, the chase camera keeps 20 units ahead in z, and the background yaws 1
		// to 20 degrees.
		Game.Begin("Tutorial");
		Game.Do("axis Horizontal 1; wait 1");
		Transform trainer = Game.Obj("Trainer").transform;
		Assert.InRange(Game.Obj("Main Camera").transform.position.x, 1, trainer.position.x - 1);
		Assert.InRange(Game.Obj("TurnCamera").transform.eulerAngles.z, 300, 359);
		Assert.Equal(trainer.position.z + 20, Game.Obj("ChaseCamera").transform.position.z, 1);
		Assert.InRange(Game.Obj("Background").transform.eulerAngles.y, 1, 20);
	}

	[Fact]
	public void HUD_moves_with_tilt_and_the_player_and_flips_the_pause_image()
	{
		Game.Mission("Scene1");
		Vector3 marker = Game.Obj("Marker").transform.position;
		Game.Do("axis Horizontal 1; wait 1");
		// After 1 s of full Horizontal, the tilt HUD's anchored x is 135 when rounded to whole
		// units, and the marker has moved.
		Assert.Equal(135, Game.Get<RectTransform>("TiltHud").anchoredPosition.x, 0);
		Assert.NotEqual(marker.x, Game.Obj("Marker").transform.position.x);
		Game.Do("tap Pause; wait 0.1");
		// Each pause flips the pause image's fill origin: 1 on the first pause and 0 on the
		// second.
		Assert.Equal(1, Game.Get<Image>("PauseImage").fillOrigin);
		Game.Do("tap Resume; tap Pause; wait 0.1");
		Assert.Equal(0, Game.Get<Image>("PauseImage").fillOrigin);
	}

	[Fact]
	public void Sound_volumes_come_from_the_settings_and_the_voice_drives_the_wave()
	{
		Game.Begin("Missions");
		// The volumes are saved after Missions has loaded, and the Escape into a newly loaded
		// scene is what picks up sound 0.5.
		PlayerPrefs.SetFloat("music", 0.8f);
		PlayerPrefs.SetFloat("sound", 0.5f);
		Game.Do("key Escape; wait 0.05");
		Assert.Equal(0.5f, Game.Get<AudioSource>("Sounds").volume);
		// Play, Play and Next lead through store and Missions into the mission, whose Player
		// source plays at 0.1.
		Game.Do("tap Play; wait 0.05; tap Play; wait 0.05");
		Game.Do("tap Next; wait 3.1");
		Assert.Equal(0.1f, Game.Get<AudioSource>("Player").volume);
		// music=0.8, given at Begin, becomes the Music source's volume.
		Game.Begin("Missions", "music=0.8");
		Assert.Equal(0.8f, Game.Get<AudioSource>("Music").volume);
		Game.Mission("Scene1");
		Game.Do("wait 0.5");
		Assert.Equal(0, Game.Obj("VoiceWave").transform.position.y);
		// Invoking dialg starts the cva voice and shows MC. In the mission flow test MC comes with
		// timeScale 0, so time is set back to 1 here for the wave to move during the next 0.5 s.
		Game.Controller().Invoke("dialg", 0);
		Game.Do("wait 0.05");
		Assert.True(Game.Get<AudioSource>("cva").isPlaying);
		Assert.True(Game.Active("MC"));
		Time.timeScale = 1;
		Game.Do("wait 0.5");
		Assert.NotEqual(0, Game.Obj("VoiceWave").transform.position.y);
	}

	[Fact]
	public void Tutorial_slows_time_types_the_briefing_and_opens_Scene1()
	{
		Game.Begin("Tutorial");
		// One second in, time runs slowed to between 0.1 and 0.7 and the briefing has started
		// typing. Next is still hidden at 4 s and can be tapped by 6 s to open Scene1.
		Game.Do("wait 1");
		Assert.InRange(Time.timeScale, 0.1f, 0.7f);
		Assert.StartsWith("Fly", Game.Text("Briefing"));
		Game.Do("wait 3");
		Assert.False(Game.Active("Next"));
		Game.Do("wait 2");
		Game.Do("tap Next; wait 0.1");
		Assert.Equal("Scene1", Application.loadedLevelName);
	}

	[Fact]
	public void Cutscene_moves_forward_then_back_and_shows_its_flare()
	{
		Game.Mission("Scene1");
		GameObject ender = Game.Obj("Ender");
		// Activating Ender starts the cutscene. Time is 0.2 at 0.5 s and 0.5 at 3 s, the flare
		// appears between 3 and 3.5 s, and after that the object moves back in z.
		ender.SetActive(true);
		Game.Do("wait 0.5");
		Assert.Equal(0.2f, Time.timeScale);
		Game.Do("wait 2.5");
		Assert.Equal(0.5f, Time.timeScale);
		Assert.False(Game.Active("Flare"));
		Game.Do("wait 0.5");
		Assert.True(Game.Active("Flare"));
		float z = ender.transform.position.z;
		Game.Do("wait 1");
		Assert.True(ender.transform.position.z < z);
	}

	[Fact]
	public void Swipes_print_right_and_left()
	{
		Game.Begin("Tutorial");
		// A touch dragged right in two 40-pixel steps must log "right" exactly once, not once per
		// step. The reverse drag afterwards logs "left".
		Game.Do("touch 500 500; wait 0.02; touch 540 500; wait 0.02; touch 580 500; wait 0.02");
		Assert.Equal(new[] { "right" }, Game.Lines.Where(l => l == "right" || l == "left"));
		Game.Do("wait 0.05; touch 540 500; wait 0.02; touch 500 500; wait 0.02");
		Assert.Contains("left", Game.Lines);
	}

	[Fact]
	public void Train_loops_and_the_passing_jet_flies_on()
	{
		Game.Mission("Scene1");
		Transform train = Game.Obj("Train").transform;
		// The train is placed at x 2070. One second later its x must be between 1629 and 1680, and
		// the jet must have flown 350 units further in z, to the nearest unit.
		train.position = new Vector3(2070, 10, 800);
		float z = Game.Obj("Jet").transform.position.z;
		Game.Do("wait 1");
		Assert.InRange(train.position.x, 1629, 1680);
		Assert.Equal(z + 350, Game.Obj("Jet").transform.position.z, 0);
	}

	[Fact]
	public void Small_scripts_draw_print_and_run_without_error()
	{
		Game.Begin("Tutorial");
		Game.Do("wait 0.1");
		// The Wave line has 20 points, and point 3's height must equal sin(3 + Time.time) to 3
		// decimals.
		LineRenderer line = Game.Get<LineRenderer>("Wave");
		Assert.Equal(20, line.positionCount);
		Assert.Equal(Mathf.Sin(3 + Time.time), line.GetPosition(3).y, 3);
		Assert.Contains(Game.Lines, l => l.StartsWith("10.8333"));
		Game.Begin("MenuFinal");
		Game.Do("wait 1");
		Assert.DoesNotContain(Game.Lines, l => l.Contains("Exception"));
		Game.Mission("Scene1");
		// With the player placed on the Bridge object at speed 50, "Bridge" must be logged and the
		// speed cut to 0.9 to 1 within 0.1 s.
		Game.Obj("Player").transform.position = Game.Obj("Bridge").transform.position;
		Game.Get<Rigidbody>("Player").velocity = new Vector3(0, 0, 50);
		Game.Do("wait 0.1");
		Assert.Contains("Bridge", Game.Lines);
		Assert.InRange(Game.Get<Rigidbody>("Player").velocity.magnitude, 0.9f, 1);
		Assert.DoesNotContain(Game.Lines, l => l.Contains("Exception"));
	}

	[Fact]
	public void Ads_show_the_large_native_and_the_interstitials()
	{
		// With remove_ads=1, starting a mission from Missions shows no interstitial.
		Game.Begin("Missions", "remove_ads=1");
		Game.Do("tap Next; wait 3.1");
		Assert.DoesNotContain("ad: interstitial shown", Game.Lines);
		Game.Mission("Scene1");
		// On a fresh Scene1, 0.3 s after Pause the log holds exactly three lines: the scene, the
		// native ad and one interstitial. Resume then hides the native ad.
		Game.Do("tap Pause; wait 0.3");
		Assert.Equal(new[] { "scene: Scene1", "ad: large-native shown", "ad: interstitial shown" }, Game.Lines);
		Game.Do("tap Resume");
		Assert.Equal("ad: large-native hidden", Game.Lines.Last());
		// Completion and failure each add one interstitial, making 3 in all.
		Game.Controller().Invoke("newcomplete", 0);
		Game.Controller().Invoke("FailedAds", 0);
		Game.Do("wait 0.05");
		Assert.Equal(3, Game.Count("ad: interstitial shown"));
	}
}
