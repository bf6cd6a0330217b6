/*
 * Drives the car through typed commands and single frames, then checks the game's statics and
 * wheel values. The checks cover torque from the arrow keys, gears from wheel rpm, braking, the
 * pedals, the gear lever, steering, the camera button, the obstacle and goal, the plane's landing
 * and the wheel suspension. Each test begins on a fresh boot from Play, so its first command loads
 * a scene.
 */
using System.Reflection;
using Host;
using UnityEngine;
using Xunit;

public class DrivingTests : Play
{
	/// <summary>
	/// Reads player's private field accel from the car by reflection, so renaming that field makes
	/// every test using Accel throw.
	/// </summary>
	float Accel => (float)typeof(player).GetField("accel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Car);

	[Fact]
	public void Up_arrow_drives_forward_in_the_level_the_scene_name_gives_while_flight_time_counts()
	{
		Do("scene LEVEL4", "key UpArrow 3");

		Assert.Equal(4, player.currentlevel);
		// Front torque is 250/4 × accel, which is 62.5 at accel 0.25; the rear wheels get half of
		// that, 31.25.
		Assert.Equal(250f / 4 * 0.25f, Car.frontleft.motorTorque);
		Assert.Equal(250f / 4 * 0.25f / 2, Car.rearright.motorTorque);
		// 0.06 s is three frames of 0.02 s, the same step the wheel test expects.
		Assert.Equal(0.06f, player.timeseconds, 4);
	}

	[Fact]
	public void Gears_shift_up_at_high_wheel_rpm_down_at_low_and_hold_when_stopped()
	{
		// 800 rpm gives first gear, 1000 gives second, 0 keeps the gear and 300 gives 0; each rpm
		// change needs one frame to take effect.
		Do("scene LEVEL1", "rpm 800", "frames 1");
		Assert.Equal(1, Car.currentgear);
		Do("rpm 1000", "frames 1");
		Assert.Equal(2, Car.currentgear);
		Do("rpm 0", "frames 1");
		Assert.Equal(2, Car.currentgear);
		Do("rpm 300", "frames 1");
		Assert.Equal(0, Car.currentgear);
	}

	[Fact]
	public void Brake_takes_a_tenth_off_each_step_of_accel_and_torque_and_letting_go_stops_the_car()
	{
		Do("scene LEVEL1", "key UpArrow 2", "key DownArrow 3");
		// 0.2025 is 0.25 × 0.9 × 0.9, which takes a tenth off twice.
		Assert.Equal(0.2025f, Accel, 5);
		Assert.Equal(250f / 4 * 0.2025f, Car.frontleft.motorTorque, 3);
		Assert.NotEqual(Vector3.zero, Car.rigidbody.velocity);

		Do("frames 2");
		Assert.Equal(Vector3.zero, Car.rigidbody.velocity);

		Do("drag 400 400 400 300", "key UpArrow 2", "key DownArrow 3");
		// In reverse the same keys give -0.1 × 0.81 = -0.081, and the rear torque is half of 250/4
		// times that.
		Assert.Equal(-0.081f, Accel, 5);
		Assert.Equal(250f / 4 * -0.081f / 2, Car.rearleft.motorTorque, 3);
	}

	[Fact]
	public void Drive_pedal_works_only_once_the_plane_has_landed()
	{
		// The plane lands by frame 140, so a pedal press must not set accelG before then and must
		// set it after.
		Do("scene LEVEL1", "frames 1");
		var pedal = GameObject.Find("multitouch").GetComponent<multitouch>().GDrivee.GetScreenRect();
		var middle = new Vector2(pedal.x + pedal.width / 2, pedal.y + pedal.height / 2);
		Program.Frame(middle, true, true, false);
		Assert.False(multitouch.accelG);

		Do("frames 140");
		Program.Frame(middle, true, true, false);
		Assert.True(multitouch.accelG);
	}

	[Fact]
	public void Camera_button_cycles_three_views_and_pause_shows_its_screen_and_stops_time()
	{
		Do("scene LEVEL1", "frames 1");
		Tap("camsymbol");
		// One tap gives view 2, and three taps wrap back to view 1.
		Assert.Equal(2, player.camview);
		Tap("camsymbol");
		Tap("camsymbol");
		Assert.Equal(1, player.camview);

		Tap("pause");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("pausescreen"));
	}

	[Fact]
	public void Touching_the_obstacle_fails_the_level_and_the_destination_completes_it()
	{
		// In LEVEL2, x 10 touches the obstacle and x -10 reaches the goal; failing is checked
		// after one frame and completing after two.
		Do("scene LEVEL2", "frames 1", "move car 10 1 30", "frames 1");
		Assert.Equal("levelfail", Scene);

		Do("scene LEVEL2", "frames 1", "move car -10 1 30", "frames 2");
		Assert.Equal("levelcomplete", Scene);
	}

	[Fact]
	public void Gear_lever_goes_down_and_up_by_mouse_or_touch_and_down_drives_in_reverse()
	{
		Do("scene LEVEL1", "frames 1", "drag 400 400 400 300", "frames 1");
		Assert.True(changetexture.swipegear);
		Do("swipe 400 260 400 400");
		Assert.False(changetexture.swipegear);
		Do("swipe 400 400 400 300");
		Assert.True(changetexture.swipegear);
		// zval is expected at 1280/85 ≈ 15.06.
		Assert.Equal(1280f / 85, guiControl.zval, 3);

		Do("key UpArrow 2");
		Assert.Equal(-0.1f * 250 / 4, Car.frontleft.motorTorque, 4);
		Assert.Equal(-0.1f * 250 / 4 / 2, Car.rearleft.motorTorque, 4);

		// A click at 640,700 with negative rpm cuts forward friction to 0.05 and sideways friction
		// to 0.022; with positive rpm the same click puts both back to 1.
		Do("rpm -200", "click 640 700 2");
		Assert.Equal(0.05f, Car.frontright.forwardFriction.stiffness);
		Assert.Equal(0.022f, Car.frontleft.sidewaysFriction.stiffness);
		Do("rpm 200", "click 640 700 2");
		Assert.Equal(1f, Car.frontright.forwardFriction.stiffness);
		Assert.Equal(1f, Car.frontleft.sidewaysFriction.stiffness);
	}

	[Fact]
	public void Steering_wheel_turns_with_a_drag_steers_the_front_wheels_up_to_30_degrees_and_returns_on_release()
	{
		Do("scene LEVEL1", "frames 1");
		// Dragging from 1050,400 to 1000,350 turns the steering wheel 90 degrees; the front wheels
		// follow a frame later, capped at 30.
		Program.Frame(new Vector2(1050, 400), true, true, false);
		Program.Frame(new Vector2(1000, 350), false, true, false);
		Assert.Equal(90f, steering.angle, 2);
		Program.Frame(new Vector2(1000, 350), false, true, false);
		Assert.Equal(30f, Car.frontright.steerAngle);

		Program.Frame(new Vector2(1000, 350), false, false, true);
		Do("frames 1");
		Assert.Equal(0f, steering.angle);
		Assert.Equal(0f, Car.frontleft.steerAngle);
	}

	[Fact]
	public void Alternative_touch_controls_drive_brake_and_toggle_the_gear()
	{
		Do("scene LEVEL1", "frames 1");
		Program.Frame(new Vector2(), false, false, false, new Touch { position = At("drive1"), phase = TouchPhase.Began });
		Assert.True(multitouch1.accelG);
		// A brake touch must also clear the drive flag.
		Program.Frame(new Vector2(), false, false, false, new Touch { position = At("brake1"), phase = TouchPhase.Began });
		Assert.True(multitouch1.deAccelG);
		Assert.False(multitouch1.accelG);

		Tap("gear1");
		Assert.True(multitouch1.gearG);
		Tap("gear1");
		Assert.False(multitouch1.gearG);
		var gear = At("gear1");
		Do($"click {gear.x} {gear.y} 2");
		Assert.True(multitouch1.gearG);
	}

	[Fact]
	public void Plane_flies_w1_to_w4_raising_the_camera_flags_and_lands()
	{
		// The flight stages are expected at these frame counts: cam8 by 30, camerachange by 50,
		// tyrestraight by 70, and landed on w4 by 140.
		Do("scene LEVEL1", "frames 30");
		Assert.True(waypoints.cam8);
		Assert.False(waypoints.camerachange);
		Do("frames 20");
		Assert.True(waypoints.camerachange);
		Assert.False(waypoints.tyrestraight);
		Do("frames 20");
		Assert.True(waypoints.tyrestraight);
		Assert.False(waypoints.islanded);

		Do("frames 70");
		Assert.True(waypoints.islanded);
		Assert.False(waypoints.camerachange);
		Assert.True(player.skip);
		Assert.Equal(GameObject.Find("w4").transform.position, GameObject.Find("plane").transform.position);
	}

	[Fact]
	public void Next_level_plays_the_landing_again()
	{
		// The 110 frames let the result buttons appear; after Next and a plane pick, the landing
		// must restart with the controls hidden.
		Do("scene LEVEL1", "frames 140", "move car -10 1 30", "frames 3", "frames 110");
		Tap("nextlevel");
		Tap("flight11");
		Do("frames 2");
		Assert.False(waypoints.islanded);
		Assert.False(multitouch.controls.activeInHierarchy);
		Assert.NotEqual(GameObject.Find("w4").transform.position, GameObject.Find("plane").transform.position);

		Do("frames 140");
		Assert.True(waypoints.islanded);
		Assert.True(multitouch.controls.activeInHierarchy);
	}

	[Fact]
	public void Wheels_sit_a_radius_above_the_ground_or_hang_at_full_suspension_and_turn_with_rpm()
	{
		Do("scene LEVEL1", "rpm 100", "frames 1");
		var wheel = GameObject.Find("frontleftwheel").transform;
		Assert.Equal(0.4f, wheel.position.y, 4);
		// At 100 rpm, one 0.02 s frame turns the wheel 100 × 6 × 0.02 = 12 degrees about x.
		Assert.Equal(Quaternion.Euler(100 * 6 * 0.02f, 0, 0).x, wheel.rotation.x, 4);

		Do("move ground 0 -50 0", "frames 1");
		// With the ground moved away, the wheel hangs at 0.3 instead of resting at 0.4.
		Assert.Equal(0.3f, wheel.position.y, 4);
	}
}
