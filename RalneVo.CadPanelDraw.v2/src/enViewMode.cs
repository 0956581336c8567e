namespace RalneVo.CadPanelDraw.v2
{
	/// <summary>
	/// How the program preview shows a program: stVisuSingle (the preview's default; after a
	/// compile the preview then turns to its projection view) or Closed (the open-file dialog's
	/// setting).
	/// </summary>
	public enum enViewMode
	{
		stVisuSingle,
		Closed
	}
}
