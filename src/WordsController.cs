/// <summary>
/// The board of the level played; the board itself is not in this program.
/// </summary>
public class WordsController {
	public static WordsController instance;

	public WordsController(bool isNew) {
		instance = this;
	}
}
