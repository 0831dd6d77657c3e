using System.Linq;
using Xunit;

/// <summary>The race: pedals, steering, gears, countdown, timer, AI cars and cameras.</summary>
public class RaceTests
{
	/// <summary>
	/// Car1 has a Rigidbody, both time-over labels start inactive, T's clock starts at 155.5 s, and
	/// S's HERE field points at S itself.
	/// </summary>
	static readonly string[] race = { "add Car1 Rigidbody", "add Cars CarList CarsArray=Car1", "add OverAR active=false",
		"add OverEN active=false", "add T TimerScript time=155.5 CarListtClass=Cars TimeOverAR=OverAR TimeOverEN=OverEN",
		"add S TimerinThebegin HERE=S CarListtClass=Cars" };

	[Theory]
	[InlineData(1, "Gas", "G")]
	[InlineData(-1, "brake", "G")]
	[InlineData(1, "Gas", "G away")]
	public void PedalHoldsWhilePressed(int pedal, string input, string release)
	{
		// "wait 0.5" sends the held touch as Stationary for 25 frames; after release, on G or
		// away, both pedals must read 0.
		string[] lines = Host.Run("add Car AxisCarController", "add G CarGasORBreak CarPadeld=" + pedal, "press G", "wait 0.5",
			"show", "release " + release, "show");
		// The component lines, one for each show.
		string[] controller = lines.Where(l => l.StartsWith("  AxisCarController")).ToArray();
		Assert.Contains(" " + input + "=1 ", controller[0]);
		Assert.Contains("Gas=0 brake=0 ", controller[1]);
	}

	[Theory]
	[InlineData(-1)]
	[InlineData(1)]
	public void SteeringHoldsWhilePressed(int steer)
	{
		// No wait: the show comes right after press's single Began frame.
		string[] lines = Host.Run("add Car AxisCarController", "add L CarLeftRight CarSteer=" + steer, "press L", "show",
			"release L", "show");
		string[] controller = lines.Where(l => l.StartsWith("  AxisCarController")).ToArray();
		Assert.Contains(" steeringCar=" + steer + " ", controller[0]);
		Assert.Contains(" steeringCar=0 ", controller[1]);
	}

	[Theory]
	[InlineData(1, "GearUp=true GearNext=true GearForword=false")]
	[InlineData(0, "GearUp=true GearNext=false GearForword=true")]
	public void GearButtonSetsTheGear(int gear, string gears)
	{
		string[] lines = Host.Run("add Car AxisCarController", "add G Gear GearCar=" + gear, "tap G", "show");
		Assert.EndsWith(gears, Host.Field(lines, "GearUp"));
	}

	[Fact]
	public void CountdownHoldsTheCarThenStartsTheRace()
	{
		// 50 frames in, the count reads 4 with the car held; after 300 frames the car is free, the
		// AI cars are shown, and no line for S means S has left the scene.
		string[][] shows = Host.Shows(Host.Run(race.Concat(new[] { "wait 1", "show", "wait 5", "show" }).ToArray()));
		Assert.Contains("  Rigidbody isKinematic=true", shows[0]);
		Assert.Contains("  GUIText text=4", shows[0]);
		Host.Active(shows[0], "S.AIcars", false);
		Assert.Contains("  Rigidbody isKinematic=false", shows[1]);
		Assert.Contains("  GUIText text=Goooooo!", shows[1]);
		Host.Active(shows[1], "S.AIcars", true);
		Assert.Contains(" isTimeIntheBeginStart=true ", Host.Field(shows[1], "isTimeIntheBeginStart"));
		Assert.DoesNotContain(shows[1], l => l.StartsWith("S "));
	}

	[Theory]
	[InlineData("wait", "OverEN", "OverAR")]
	[InlineData("pref Lang 1", "OverAR", "OverEN")]
	public void RaceClockRunsDownToTimeOver(string saved, string shown, string hidden)
	{
		// After 6 s the clock must read 02:34:5x and 100 s later 00:54:5x, a drop of exactly 100
		// s; by 166 s its 155.5 s have run out.
		string[] lines = Host.Run(new[] { saved }.Concat(race).Concat(new[] { "wait 6", "show", "wait 100", "show", "wait 60", "show" }).ToArray());
		string[][] shows = Host.Shows(lines);
		Assert.Contains(shows[0], l => l.StartsWith("  GUIText text=02:34:5"));
		Assert.Contains(shows[1], l => l.StartsWith("  GUIText text=00:54:5"));
		// Exactly one tick sound in the whole run, and it comes before the first show.
		Assert.Single(lines, "Sound T.ClockTick");
		Assert.Contains("Sound T.ClockTick", shows[0]);
		Host.Active(shows[2], "T.TouchDrive", false);
		Host.Active(shows[2], "Car1", false);
		Host.Active(shows[2], shown, true);
		Host.Active(shows[2], hidden, false);
	}

	[Fact]
	public void TimersDoNothingInTwon()
	{
		// In the Twon level the car is free at once, the clock keeps 155.5 and S stays active.
		string[] lines = Host.Run(new[] { "scene Twon" }.Concat(race).Concat(new[] { "wait 6", "show" }).ToArray());
		Assert.Contains("  Rigidbody isKinematic=false", lines);
		Assert.Contains(" time=155.5 ", Host.Field(lines, "isTimeIntheBeginStart"));
		Assert.Contains(lines, l => l.StartsWith("S active"));
	}

	[Fact]
	public void AICarsAreCountedOnce()
	{
		// Three AICar children, one of them inactive, and one untagged child; the saved count must
		// be 2 after 5 frames.
		string[] lines = Host.Run("add AI NumberOfChilds", "add A1 tag=AICar parent=AI", "add A2 tag=AICar parent=AI",
			"add A3 tag=AICar parent=AI active=false", "add T parent=AI", "wait 0.1", "pref NumberOFAIcars");
		Assert.Equal(new[] { "NumberOFAIcars=2" }, lines);
	}

	[Fact]
	public void ChaseCameraFacesTheSavedCar()
	{
		// Pref Cars 1 picks CarsArray[1], Car1; the second add moves Car1.
		string[] lines = Host.Run("add Car1 at=0,0,10", "add Car2 at=10,5,0", "add Cars CarList CarsArray=Car2,Car1", "pref Cars 1",
			"add Cam Camera", "add Rig ThirdCameraControl CarListtClass=Cars camera1=Cam at=0,5,0", "wait", "show",
			"add Car1 at=10,5,0", "wait", "show");
		string[] cam = lines.Where(l => l.StartsWith("Cam ")).ToArray();
		// The camera at (0, 5, 0) looks 5 down over 10 ahead: atan2(5, 10) is 26.6 degrees of
		// pitch and 0 of yaw.
		Assert.EndsWith("position=(0.0, 5.0, 0.0) rotation=(26.6, 0.0, 0.0)", cam[0]);
		// Car1 at (10, 5, 0) is level and to the side: pitch 0 and yaw atan2(10, 0) = 90.
		Assert.EndsWith("position=(0.0, 5.0, 0.0) rotation=(0.0, 90.0, 0.0)", cam[1]);
	}

	[Fact]
	public void RainFollowsTheCamera()
	{
		// Cam moves between the two frames; the rain must end at Cam's new position.
		string[] lines = Host.Run("add Cam at=1,2,3", "add Rain RainPosionOnthirdCanera Camera1=Cam", "wait", "add Cam at=4,5,6",
			"wait", "show");
		Assert.Contains(" position=(4.0, 5.0, 6.0) ", lines.Single(l => l.StartsWith("Rain ")));
	}
}
