/// <summary>
/// Sets the mode the slides follow; in ReadOnly nothing slides. The slides are not in this program.
/// </summary>
public class SlideController {
	public enum Mode { ReadOnly }

	public static Mode mode;

	public SlideController(float x, float y, Mode _mode, int count) {
		mode = _mode;
	}
}
