/// <summary>
/// The game's handle for its host platform. GameR keeps one in a static field.
/// </summary>
public class GameManagerInterface {
}
