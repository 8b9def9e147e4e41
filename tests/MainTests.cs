// Runs each job of src/main.cs through the host's setup and frame step
using Xunit;

public class MainTests {

	static float length (main robot, int num) { return robot.VectorObjects[num].transform.localScale.x; }
	static float angle (main robot, int num) { return robot.VectorObjects[num].transform.eulerAngles.z; }

	[Fact]
	public void StartShowsOnlyTheRobotArrow () {
		main robot = Host.makeScene ();
		for (int i=0; i<9; i++) {
			Assert.Equal (0, length (robot, i));
		}
		Assert.Equal (1, length (robot, 9));
		Assert.Equal (0, angle (robot, 9));
	}

	[Fact]
	public void WheelVectorsSplitIntoTranslationAndTurning () {
		main robot = Host.makeScene ();
		Host.stepFrame (robot, "1 0 -1");
		Assert.Equal (2, length (robot, 4), 3);
		Assert.Equal (0, angle (robot, 4), 3);
		Assert.Equal (1.4, length (robot, 5), 3);
		Assert.Equal (135, angle (robot, 5), 3);
	}

	[Fact]
	public void OdometryMovesAndTurnsTheRobot () {
		main robot = Host.makeScene ();
		for (int i=0; i<60; i++) {
			Host.stepFrame (robot, "0 1");
		}
		Assert.Equal (2, robot.VectorObjects[9].transform.localPosition.y, 3);
		// the sign test in Update: RX -1 turns the heading up, RX 1 turns it back down
		Host.stepFrame (robot, "0 0 -1");
		Assert.True (angle (robot, 9) > 0);
		Host.stepFrame (robot, "0 0 1");
		Host.stepFrame (robot, "0 0 1");
		Assert.True (angle (robot, 9) < 0);
	}
}
